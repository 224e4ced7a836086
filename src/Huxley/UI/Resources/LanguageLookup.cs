namespace VALNEVIK.Huxley.UI.Resources
{
    public static class LanguageLookup
    {
        /// <summary>
        /// The string of Languages with the given name; null when there is none.
        /// </summary>
        public static string GetString(string name)
        {
            var field = typeof(Languages).GetField(name);
            return field == null ? null : (string)field.GetValue(null);
        }
    }
}
