namespace VALNEVIK.Huxley.API.Entities.Notification
{
    /// <summary>
    /// An attachment of a message; for File, ContentLocation is the file's path.
    /// </summary>
    public class AttachmentContent
    {
        public string ContentLocation { get; set; }
        public AttachmentContentType Type { get; set; }
    }
}
