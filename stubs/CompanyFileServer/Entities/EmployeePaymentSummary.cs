// Part of the company file server stand-in (stands in for the server that holds company files).
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.ValueObjects;

namespace VALNEVIK.StandIns.CompanyFileServer.Entities
{
    public class EmployeePaymentSummary : Entity, IEmployeePaymentSummary
    {
        public int PaymentSummarySessionId { get; set; }
        public int EmployeePayrollDetailsId { get; set; }
        public bool IsOriginalSubmission { get; set; } = true;
        public IEtpDetails EtpInformation { get; set; }
        public IList<IReportableEmployeePaymentSummaryField> Lines { get; } = new List<IReportableEmployeePaymentSummaryField>();
    }
}
