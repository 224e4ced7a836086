/*
 * Builds the company-based file name for a payment summary and shortens it so the full disk path
 * stays within MaxFilePathLength. The constructor cleans the saved company name and tries the
 * primary folder first. When that path is too long, it switches to the alternative folder and
 * trims only the company part by the overflow. It reports the folder switch through the out flag,
 * and Value() returns the result.
 */
using VALNEVIK.Huxley.Utilities;
using System.IO;

namespace VALNEVIK.ARLive.UI.PaymentSummaries.Controllers
{
    internal class PaymentSummaryCompanyNameFileName
    {
        public static int MaxFilePathLength = 259; // remember that full disk path must be less than ~260 characters

        private readonly string _companyFileName;

        /// <summary>
        /// useAlterantivePath becomes true whenever the primary path is too long, even if trimming
        /// later empties the name.
        /// </summary>
        public PaymentSummaryCompanyNameFileName(string savedCompanyName, string prefix, string suffix, string path, string alternativePath, string fileExt, out bool useAlterantivePath)
        {
            useAlterantivePath = false;

            // Trims the name, replaces spaces with underscores and strips characters that are
            // invalid in file names, so the length checks below measure the name actually used.
            var companyName = savedCompanyName.Trim().RemoveSpaces("_").RemoveInvalidFileNameChars();
            
            var companyFileName = CreatePaymentSummaryFileName(prefix, companyName, suffix);
            var paymentSummaryFileNameWithPath = CreatePaymentSummaryFileNameWithPath(path, companyFileName, fileExt);

            if (paymentSummaryFileNameWithPath.Length > MaxFilePathLength)
            {
                paymentSummaryFileNameWithPath = CreatePaymentSummaryFileNameWithPath(alternativePath, companyFileName, fileExt);

                // At exactly MaxFilePathLength this branch is entered, but charsToCut is 0 and the
                // name is kept whole.
                if (paymentSummaryFileNameWithPath.Length >= MaxFilePathLength)
                {
                    // Example: the alternative path is 270 characters with a 20-character company
                    // name, so charsToCut is 11 and the first 9 characters are kept, giving a path
                    // of exactly 259.
                    var charsToCut = paymentSummaryFileNameWithPath.Length - MaxFilePathLength;

                    if (charsToCut < companyName.Length)
                    {
                        var reducedCompanyName = companyName.Substring(0, companyName.Length - charsToCut);
                        companyFileName = CreatePaymentSummaryFileName(prefix, reducedCompanyName, suffix);
                    }
                    else
                    {
                        // If the overflow is as long as the whole cleaned name, the entire file
                        // name is blanked, including the prefix and suffix.
                        companyFileName = string.Empty;
                    }
                }

                useAlterantivePath = true; // even if file name is empty we want to use it
            }
            _companyFileName = companyFileName;
        }

        public string Value()
        {
            return _companyFileName;
        }

        private static string CreatePaymentSummaryFileName(string prefix, string companyName, string suffix)
        {
            return prefix + "_" + companyName + (string.IsNullOrEmpty(suffix) ? "" : "_" + suffix);
        }

        private static string CreatePaymentSummaryFileNameWithPath(string path, string companyFileName, string fileExt)
        {
            return Path.Combine(path, companyFileName + fileExt);
        }
    }
}
