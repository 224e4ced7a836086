/*
 * Every call goes to the ISessionStore given at construction and uses the same StoreKeys key, so
 * several wrappers over one store see the same values. BaseController builds a new wrapper each
 * time its SessionStore property is read. The string and object getters return whatever the store
 * gives, the caller's default included.
 */
using VALNEVIK.Huxley.UI.API.Base;

namespace VALNEVIK.Huxley.UI.Controllers.Base
{
    /// <summary>
    /// The company file's session store as controllers read it: an unset flag reads false.
    /// </summary>
    public class ControllerSessionStore
    {
        private readonly ISessionStore _store;

        public ControllerSessionStore(ISessionStore store)
        {
            _store = store;
        }

        /// <summary>
        /// A flag stored as false and a flag never set both read false, so this class cannot tell
        /// them apart.
        /// </summary>
        public bool GetBoolean(StoreKeys key)
        {
            return _store.GetBoolean(key) ?? false;
        }

        public void SetBoolean(StoreKeys key, bool value)
        {
            _store.SetBoolean(key, value);
        }

        public string GetString(StoreKeys key, string defaultValue)
        {
            return _store.GetString(key, defaultValue);
        }

        public void SetString(StoreKeys key, string value)
        {
            _store.SetString(key, value);
        }

        public object GetObject(StoreKeys key, object defaultValue)
        {
            return _store.GetObject(key, defaultValue);
        }

        public void SetObject(StoreKeys key, object value)
        {
            _store.SetObject(key, value);
        }
    }
}
