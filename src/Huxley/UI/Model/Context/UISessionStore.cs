/*
 * Keeps values in memory in a dictionary keyed by StoreKeys. The typed getters and setters all go
 * through GetObject and SetObject, so one key holds whatever value of whatever type was written
 * last.
 */
using System.Collections.Generic;
using VALNEVIK.Huxley.UI.API.Base;

namespace VALNEVIK.Huxley.UI.Model.Context
{
    /// <summary>
    /// Values remembered for the company file while the program runs.
    /// </summary>
    public class UISessionStore : ISessionStore
    {
        private readonly Dictionary<StoreKeys, object> _values = new Dictionary<StoreKeys, object>();

        public bool? GetBoolean(StoreKeys key)
        {
            // Returns null when the key is missing and also when the stored value is not a bool.
            return GetObject(key, null) as bool?;
        }

        public void SetBoolean(StoreKeys key, bool value)
        {
            SetObject(key, value);
        }

        public string GetString(StoreKeys key, string defaultValue)
        {
            // A stored value that is not a string reads as null, not as the default; the default
            // is used only when the key is missing.
            return GetObject(key, defaultValue) as string;
        }

        public void SetString(StoreKeys key, string value)
        {
            SetObject(key, value);
        }

        public object GetObject(StoreKeys key, object defaultValue)
        {
            object value;
            return _values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public void SetObject(StoreKeys key, object value)
        {
            // The indexer overwrites any earlier value under the key instead of throwing on a
            // duplicate.
            _values[key] = value;
        }
    }
}
