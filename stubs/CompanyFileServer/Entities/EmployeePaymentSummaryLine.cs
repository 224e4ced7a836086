// Part of the company file server stand-in (stands in for the server that holds company files).
using Newtonsoft.Json;
using VALNEVIK.Huxley.API.Entities.PayrollAU;

namespace VALNEVIK.StandIns.CompanyFileServer.Entities
{
    /// <summary>
    /// A line of an employee payment summary; Kind follows the kind of its template field.
    /// </summary>
    public abstract class EmployeePaymentSummaryLine : IReportableEmployeePaymentSummaryField
    {
        [JsonProperty(Order = -2)]
        public abstract string Kind { get; }
        public int ReportablePaymentSummaryFieldId { get; set; }
        public decimal GeneratedAmount { get; set; }
        public decimal Amount { get; set; }
    }
}
