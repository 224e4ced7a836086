// Part of the company file server stand-in (stands in for the server that holds company files).
using VALNEVIK.Huxley.API.Entities.PayrollAU;

namespace VALNEVIK.StandIns.CompanyFileServer.Entities
{
    public class FringeBenefitEmployeePaymentSummaryLine : EmployeePaymentSummaryLine, IFringeBenefitEmployeePaymentSummaryField
    {
        public override string Kind => "FringeBenefit";
    }
}
