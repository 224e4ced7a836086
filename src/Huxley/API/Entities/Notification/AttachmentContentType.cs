/*
 * Kinds of attachment content; File is the only member.
 */
namespace VALNEVIK.Huxley.API.Entities.Notification
{
    public enum AttachmentContentType
    {
        File
    }
}
