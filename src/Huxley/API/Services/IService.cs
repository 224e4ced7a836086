namespace VALNEVIK.Huxley.API.Services
{
    /// <summary>
    /// Reads and saves one kind of business object.
    /// </summary>
    public interface IService<T> where T : class
    {
        T GetItemById(int id);
        void UpdateItem(T item);
    }
}
