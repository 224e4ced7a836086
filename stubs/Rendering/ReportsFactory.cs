// Stand-in for the report renderer behind RFFactory.GetReportsFactory(): the payment summary verification report becomes a PDF file in a report folder.
namespace Rendering
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using VALNEVIK.Huxley.ApplicationServices.Container.API;
    using VALNEVIK.Huxley.RF.API.Reports;
    using VALNEVIK.Huxley.UI.Utilities;
    using VALNEVIK.Huxley.UtilityFramework.DependencyInjection;
    using VALNEVIK.Huxley.Utilities;

    /// <summary>
    /// Gathers the session's payment summaries of the listed employees, sorted by name, prints each
    /// one's lines and then each line's total across them all, writes the text as a PDF named by
    /// payroll year and shows its path; reportType is never read.
    /// </summary>
    public class ReportsFactory : IReportsFactory
    {
        public ReportsFactory(string reportFolder)
        {
            ReportFolder = reportFolder;
        }

        /// <summary>
        /// The folder the reports are written into.
        /// </summary>
        public string ReportFolder { get; set; }

        /// <summary>
        /// The verification report: the lines of the payment summaries of the session of the employees
        /// given (PAYROLLYEAR, PAYMENTSUMMARYSESSIONID, EMPLOYEES) and the totals of each line. Says
        /// where it was written.
        /// </summary>
        public void RunReport(ReportTypes reportType, RFDataParameterCollection parameters)
        {
            var year = (int)parameters["PAYROLLYEAR"];
            var employeeIds = (IEnumerable<int>)parameters["EMPLOYEES"];
            var summaries = ServiceRegistry.Resolve<IPaymentSummaryAssistantContainerService>()
                .GetEmployeePaymentSummaryData((int)parameters["PAYMENTSUMMARYSESSIONID"]).EmployeePaymentSummaries
                .Select(s => new CompanyFileData(s))
                .Where(s => employeeIds.Contains(s.PayrollDetails.EmployeeId))
                .OrderBy(s => s.EmployeeName)
                .ToList();

            var lines = new List<string>
            {
                "PAYMENT SUMMARY VERIFICATION REPORT",
                summaries.Count > 0 && summaries[0].Template.CompanyDetails != null ? summaries[0].Template.CompanyDetails.CompanyName : string.Empty,
                string.Format("Payroll year {0}: {1:dd/MM/yyyy} to {2:dd/MM/yyyy}", year, DateUtility.PayrollYearStartDate(year), DateUtility.PayrollYearEndDate(year))
            };
            var totals = new Dictionary<string, decimal>();
            foreach (var summary in summaries)
            {
                lines.Add(string.Empty);
                lines.Add(summary.EmployeeName + "\tTFN " + summary.PayrollDetails.TaxFileNumber);
                foreach (var line in summary.Lines((name, l) => true))
                {
                    lines.Add("    " + line.Key + "\t\t" + CompanyFileData.Money(line.Value));
                    // TryGetValue gives zero for a new line name, so its sum starts there.
                    decimal total;
                    totals.TryGetValue(line.Key, out total);
                    totals[line.Key] = total + line.Value;
                }
            }
            lines.Add(string.Empty);
            lines.Add(string.Format("Totals of {0} payment summaries", summaries.Count));
            lines.AddRange(totals.Select(total => "    " + total.Key + "\t\t" + CompanyFileData.Money(total.Value)));

            Directory.CreateDirectory(ReportFolder);
            var path = Path.Combine(ReportFolder, string.Format("PaymentSummaryVerificationReport-{0}.pdf", year));
            PdfWriter.Write(path, lines);
            MessageBoxAlert.Show(MessageBoxAlertType.Information, "The verification report has been saved as " + path);
        }

        public void Dispose()
        {
        }
    }
}
