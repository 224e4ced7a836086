// Part of the company file server stand-in (stands in for the server that holds company files).
using VALNEVIK.Huxley.API.Entities.PayrollAU;

namespace VALNEVIK.StandIns.CompanyFileServer.Entities
{
    public class ReportableEmployerPaymentSummary : IReportableEmployerPaymentSummary
    {
        public int EmployeePayrollDetailsId { get; set; }
        public int ReportablePaymentSummaryFieldID { get; set; }
        public decimal? GeneratedAmount { get; set; }
        public decimal? Amount { get; set; }
    }
}
