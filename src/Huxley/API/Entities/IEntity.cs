namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// Base of the business entities: an id given by the server, 0 until first saved.
    /// </summary>
    public interface IEntity
    {
        int Id { get; set; }
        bool IsNew { get; }
    }
}
