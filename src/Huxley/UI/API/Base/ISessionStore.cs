namespace VALNEVIK.Huxley.UI.API.Base
{
    /// <summary>
    /// Values remembered for the open company file while the program runs.
    /// </summary>
    public interface ISessionStore
    {
        /// <summary>
        /// Null when nothing is stored under the key.
        /// </summary>
        bool? GetBoolean(StoreKeys key);

        void SetBoolean(StoreKeys key, bool value);

        string GetString(StoreKeys key, string defaultValue);

        void SetString(StoreKeys key, string value);

        object GetObject(StoreKeys key, object defaultValue);

        void SetObject(StoreKeys key, object value);
    }
}
