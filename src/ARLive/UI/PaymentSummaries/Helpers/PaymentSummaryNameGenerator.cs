/*
 * Builds the full path for an employee's payment summary PDF from the form type, the employee
 * name, the year and a folder. GeneratePaymentSummaryName strips commas and spaces from the name
 * and picks a file name pattern by form type. It then either joins that name to the folder
 * directly or asks FileOpsHelper whether the path exists and adds a counter until it finds one
 * that is free. The private name methods only format strings, and only the uniqueness step touches
 * the file system.
 */
namespace VALNEVIK.ARLive.UI.PaymentSummaries.Helpers
{
    using VALNEVIK.Huxley.RF.API.FormTemplates;
    using VALNEVIK.Huxley.Utilities.FileSystem;
    using System.IO;

    public class PaymentSummaryNameGenerator
    {
        private readonly FileOpsHelper _fileOpsHelper;
        private const string PaymentSummary = "PaymentSummary";
        private const string AmendedPrefix = "Amended";
        private const string FilePdfFormat = "pdf";
        private const string EtpSuffix = "ETP";
        private const string LhSuffix = "LH";
        private const string FbtSuffix = "FBT";

        /// <summary>
        /// Uses a real FileOpsHelper; the other constructor lets a subclass of FileOpsHelper be
        /// supplied.
        /// </summary>
        public PaymentSummaryNameGenerator() : this(new FileOpsHelper())
        {
        }

        public PaymentSummaryNameGenerator(FileOpsHelper fileOpsHelper)
        {
            _fileOpsHelper = fileOpsHelper;
        }

        public virtual string GeneratePaymentSummaryName(Huxley.RF.API.FormTemplates.FormTemplateType formType, string fullName, int year, string path, bool overwriteFile = false)
        {
            // Only commas and spaces are removed, so "Smith, John" becomes "SmithJohn", while
            // other characters wait for the invalid-character step.
            string compactName = fullName.Replace(",", "").Replace(" ", "");
            // A formType with no matching case leaves this empty, and the empty name still goes
            // through the path steps below.
            string name = string.Empty;

            switch (formType)
            {
                case FormTemplateType.Inb:
                    name = GenerateOriginalName(compactName, year);
                    break;
                case FormTemplateType.Ps2278:
                    name = GenerateOriginalLhName(compactName, year);
                    break;
                case FormTemplateType.Ps1998:
                    name = GenerateOriginalEtpName(compactName, year);
                    break;
                case FormTemplateType.InbAsp:
                    name = GenerateAmendedName(compactName, year);
                    break;
                case FormTemplateType.Ps2278Asp:
                    name = GenerateAmendedLhName(compactName, year);
                    break;
                case FormTemplateType.Ps1998Asp:
                    name = GenerateAmendedEtpName(compactName, year);
                    break;
                case FormTemplateType.FbtTypeA:
                    name = GenerateOriginalFbtName(compactName, year);
                    break;
                case FormTemplateType.FbtTypeAsp:
                    name = GenerateAmendedFbtName(compactName, year);
                    break;
            }

            // When true, the returned path may point at a file that already exists; when false,
            // the path is probed for a free name.
            if (overwriteFile)
            {
                return GenerateFullName(path, name);
            }

            return GenerateUniqueFullName(path, name);
        }

        /// <summary>
        /// For "SmithJohn" and a year value Y this gives "PaymentSummary-SmithJohn-Y.pdf".
        /// </summary>
        private string GenerateOriginalName(string fullName, int year)
        {
            return string.Format(
                "{0}-{1}-{2}.{3}",
                PaymentSummary,
                fullName,
                year,
                FilePdfFormat);
        }

        /// <summary>
        /// Same as the original name with "Amended-" placed in front, for example
        /// "Amended-PaymentSummary-SmithJohn-Y.pdf".
        /// </summary>
        private string GenerateAmendedName(string fullName, int year)
        {
            return string.Format(
                "{0}-{1}-{2}-{3}.{4}",
                AmendedPrefix,
                PaymentSummary,
                fullName,
                year,
                FilePdfFormat);
        }

        /// <summary>
        /// The suffix sits between the year and the extension:
        /// "PaymentSummary-SmithJohn-Y-ETP.pdf".
        /// </summary>
        private string GenerateOriginalEtpName(string fullName, int year)
        {
            return string.Format(
                "{0}-{1}-{2}-{3}.{4}",
                PaymentSummary,
                fullName,
                year,
                EtpSuffix,
                FilePdfFormat);
        }

        /// <summary>
        /// Combines the amended prefix with the ETP suffix:
        /// "Amended-PaymentSummary-SmithJohn-Y-ETP.pdf".
        /// </summary>
        private string GenerateAmendedEtpName(string fullName, int year)
        {
            return string.Format(
                "{0}-{1}-{2}-{3}-{4}.{5}",
                AmendedPrefix,
                PaymentSummary,
                fullName,
                year,
                EtpSuffix,
                FilePdfFormat);
        }

        /// <summary>
        /// Labour hire forms follow the ETP layout with "LH" as the suffix.
        /// </summary>
        private string GenerateOriginalLhName(string fullName, int year)
        {
            return string.Format(
                "{0}-{1}-{2}-{3}.{4}",
                PaymentSummary,
                fullName,
                year,
                LhSuffix,
                FilePdfFormat);
        }

        /// <summary>
        /// Amended labour hire name: "Amended-PaymentSummary-SmithJohn-Y-LH.pdf".
        /// </summary>
        private string GenerateAmendedLhName(string fullName, int year)
        {
            return string.Format(
                "{0}-{1}-{2}-{3}-{4}.{5}",
                AmendedPrefix,
                PaymentSummary,
                fullName,
                year,
                LhSuffix,
                FilePdfFormat);
        }

        /// <summary>
        /// FBT forms follow the same layout with "FBT" as the suffix.
        /// </summary>
        private string GenerateOriginalFbtName(string fullName, int year)
        {
            return string.Format(
                "{0}-{1}-{2}-{3}.{4}",
                PaymentSummary,
                fullName,
                year,
                FbtSuffix,
                FilePdfFormat);
        }

        /// <summary>
        /// Amended FBT name: "Amended-PaymentSummary-SmithJohn-Y-FBT.pdf".
        /// </summary>
        private string GenerateAmendedFbtName(string fullName, int year)
        {
            return string.Format(
                "{0}-{1}-{2}-{3}-{4}.{5}",
                AmendedPrefix,
                PaymentSummary,
                fullName,
                year,
                FbtSuffix,
                FilePdfFormat);
        }

        private string GenerateUniqueFullName(string path, string name)
        {
            // Invalid characters are removed from the file name only, before it is joined to the
            // folder, so the folder path itself is left as given.
            name = PathUtils.ReplaceInvalidFileNameChars(name, string.Empty);
            var fullName = Path.Combine(path, name);
            var iteration = 1;

            // If "PaymentSummary-SmithJohn-Y.pdf" exists, the loop tries "...(1).pdf" and then
            // "...(2).pdf", stopping at the first path that does not exist.
            while (_fileOpsHelper.Exists(fullName))
            {
                // Each candidate is derived from the original name, not the previous candidate, so
                // counters never stack up as "(1)(2)".
                var newName = name.Replace(".pdf", "(" + iteration + ").pdf");
                fullName = Path.Combine(path, newName);
                iteration++;
            }

            return fullName;
        }

        /// <summary>
        /// Does no existence check and returns the sanitised path even when a file is already
        /// there.
        /// </summary>
        private string GenerateFullName(string path, string name)
        {
            name = PathUtils.ReplaceInvalidFileNameChars(name, string.Empty);
            return Path.Combine(path, name);
        }
    }
}
