// Part of the company file server stand-in (stands in for the server that holds company files).
using VALNEVIK.Huxley.API.Entities.PayrollAU;

namespace VALNEVIK.StandIns.CompanyFileServer.Entities
{
    public class SuperannuationEmployeePaymentSummaryLine : EmployeePaymentSummaryLine, ISuperannuationEmployeePaymentSummaryField
    {
        public override string Kind => "Superannuation";
    }
}
