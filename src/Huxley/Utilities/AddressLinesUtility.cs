/*
 * Splits a free-text address into street lines, suburb, state, postcode and country by finding the
 * last line that ends in an Australian state code and four digits. Lines are trimmed and blank
 * ones dropped before matching; the lines after the locality line are joined into the country, and
 * only the first two lines before it are kept.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace VALNEVIK.Huxley.Utilities
{
    public static class AddressLinesUtility
    {
        /// <summary>
        /// The lazy suburb group leaves trailing spaces and commas to the separator, so
        /// "Parramatta, nsw 2150" gives suburb "Parramatta", state "nsw" and postcode "2150".
        /// </summary>
        private static readonly Regex SuburbStatePostcode = new Regex(@"^(?<suburb>.*?)[\s,]*\b(?<state>NSW|VIC|QLD|SA|WA|TAS|NT|ACT|OTH)\s+(?<postcode>\d{4})$", RegexOptions.IgnoreCase);

        /// <summary>
        /// Splits a free-text address block: street lines, then a "Suburb STATE 9999" line (an Australian state), then the
        /// country. Without such a line every line is a street line.
        /// </summary>
        public static AddressLinesBlock GetAddressLinesBlock(string address)
        {
            var lines = (address ?? string.Empty)
                .Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None)
                .Select(l => l.Trim())
                .Where(l => l.Length > 0)
                .ToList();

            var block = new AddressLinesBlock();
            // The last matching line is taken, so an earlier street line that also matches stays a
            // street line.
            var localityIndex = lines.FindLastIndex(l => SuburbStatePostcode.IsMatch(l));
            if (localityIndex >= 0)
            {
                var match = SuburbStatePostcode.Match(lines[localityIndex]);
                block.Suburb = match.Groups["suburb"].Value;
                block.State = match.Groups["state"].Value.ToUpperInvariant();
                block.Postcode = match.Groups["postcode"].Value;
                block.Country = string.Join(" ", lines.Skip(localityIndex + 1));
                lines = lines.Take(localityIndex).ToList();
            }

            // A third or later street line is dropped; ElementAtOrDefault gives null when there
            // are fewer lines.
            block.Line1 = lines.ElementAtOrDefault(0);
            block.Line2 = lines.ElementAtOrDefault(1);
            return block;
        }
    }
}
