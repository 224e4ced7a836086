using System.Linq;
using System.Text.RegularExpressions;

namespace VALNEVIK.Huxley.UI.Controls
{
    public static class ControlUtilities
    {
        /// <summary>
        /// The decimal places an amount is edited with so that it rounds as it is shown: the fewer of
        /// those of the display format and of the mask ("C0", "n2", ...), 2 when neither tells.
        /// </summary>
        public static int GetDecimalPrecisionForDisplay(string formatString, string mask)
        {
            var precisions = new[] { formatString, mask }.Select(Precision).Where(p => p >= 0).ToList();
            return precisions.Count > 0 ? precisions.Min() : 2;
        }

        private static int Precision(string format)
        {
            var match = Regex.Match(format ?? string.Empty, @"^[CNF](\d{0,2})$", RegexOptions.IgnoreCase);
            return !match.Success ? -1 : match.Groups[1].Length > 0 ? int.Parse(match.Groups[1].Value) : 2;
        }
    }
}
