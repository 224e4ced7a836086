using System.Linq;
using System.Text.RegularExpressions;
using VALNEVIK.Huxley.Utilities.FileSystem;

namespace VALNEVIK.Huxley.Utilities
{
    public static class StringUtility
    {
        private static readonly Regex Spaces = new Regex(@"\s+");

        /// <summary>
        /// Trims and turns each run of white space into one space; null stays null.
        /// </summary>
        public static string RemoveExtraSpaces(string value)
        {
            return value == null ? null : Spaces.Replace(value.Trim(), " ");
        }

        /// <summary>
        /// Australian numbers of ten digits are written "04xx xxx xxx" (mobile) or "(0x) xxxx xxxx";
        /// anything else only loses its extra spaces.
        /// </summary>
        public static string FormatPhoneNumber(string value)
        {
            var text = RemoveExtraSpaces(value);
            if (string.IsNullOrEmpty(text) || text.Any(c => !char.IsDigit(c) && " -()".IndexOf(c) < 0))
            {
                return text;
            }

            var digits = new string(text.Where(char.IsDigit).ToArray());
            if (digits.Length != 10 || digits[0] != '0')
            {
                return text;
            }

            return digits.StartsWith("04")
                ? string.Format("{0} {1} {2}", digits.Substring(0, 4), digits.Substring(4, 3), digits.Substring(7))
                : string.Format("({0}) {1} {2}", digits.Substring(0, 2), digits.Substring(2, 4), digits.Substring(6));
        }

        public static string RemoveSpaces(this string value, string replacement)
        {
            return value.Replace(" ", replacement);
        }

        public static string RemoveInvalidFileNameChars(this string value)
        {
            return PathUtils.ReplaceInvalidFileNameChars(value, string.Empty);
        }
    }
}
