using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace VALNEVIK.Huxley.UI.Forms.Utilities
{
    public static class EmailUtility
    {
        private static readonly Regex AddressPattern = new Regex(@"^[^@\s;,]+@[^@\s;,]+\.[^@\s;,]+$");

        /// <summary>
        /// Separates several addresses with ";" only: "a@x.com, b@y.com" gives "a@x.com;b@y.com".
        /// </summary>
        public static string CleanUpEmailAddressDelimeter(string emailAddresses)
        {
            var parts = (emailAddresses ?? string.Empty).Split(new[] { ';', ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            return string.Join(";", parts.Select(p => p.Trim()));
        }

        /// <summary>
        /// True when there is at least one address and every address has a valid form.
        /// </summary>
        public static bool IsValidEmailAddressList(string emailAddresses)
        {
            var addresses = CleanUpEmailAddressDelimeter(emailAddresses).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            return addresses.Length > 0 && addresses.All(a => AddressPattern.IsMatch(a));
        }
    }
}
