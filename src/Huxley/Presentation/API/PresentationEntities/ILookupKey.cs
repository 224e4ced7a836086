namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A row of lookup data the context caches; Id is the id of the entity it describes.
    /// </summary>
    public interface ILookupKey
    {
        int Id { get; }
    }
}
