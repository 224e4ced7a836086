using System;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;

namespace VALNEVIK.Huxley.UI.Utilities
{
    public static class EnumExtensions
    {
        private static readonly Regex WordBoundary = new Regex("(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])|_");

        /// <summary>
        /// The value's [Description], else its name in words: LifeBenefit gives "Life benefit",
        /// ETPLumpSum "ETP lump sum". The product profile does not change the English text.
        /// </summary>
        public static string GetLocalisedText(this Enum value, object productProfile)
        {
            var name = value.ToString();
            var field = value.GetType().GetField(name);
            var description = field == null ? null : field.GetCustomAttributes(typeof(DescriptionAttribute), false).OfType<DescriptionAttribute>().FirstOrDefault();
            if (description != null)
            {
                return description.Description;
            }

            var words = WordBoundary.Split(name).Where(w => w.Length > 0).ToArray();
            return string.Join(" ", words.Select((w, i) => i == 0 || w.All(char.IsUpper) ? w : w.ToLowerInvariant()));
        }
    }
}
