// Part of the company file server stand-in (stands in for the server that holds company files).
using Newtonsoft.Json;
using VALNEVIK.Huxley.API.Entities.PayrollAU;

namespace VALNEVIK.StandIns.CompanyFileServer.Entities
{
    /// <summary>
    /// A field of the data template. Kind tells the kinds of field apart in the company file.
    /// </summary>
    public abstract class ReportablePaymentSummaryField : Entity, IReportablePaymentSummaryField
    {
        [JsonProperty(Order = -2)]
        public abstract string Kind { get; }
        public string Name { get; set; }
        public string GeneratedDescription { get; set; }

        /// <summary>
        /// The payroll categories whose pay history makes up the field's amount.
        /// </summary>
        public abstract int[] CategoryIds();

        /// <summary>
        /// An empty line of the matching kind for an employee payment summary.
        /// </summary>
        public abstract EmployeePaymentSummaryLine NewLine();
    }
}
