// Part of the company file server stand-in (stands in for the server that holds company files).
using VALNEVIK.Huxley.API.Entities.PayrollAU;

namespace VALNEVIK.StandIns.CompanyFileServer.Entities
{
    /// <summary>
    /// Entered by the user only.
    /// </summary>
    public class ExemptFringeBenefitPaymentSummaryField : ReportablePaymentSummaryField, IExemptFringeBenefitPaymentSummaryField
    {
        public override string Kind => "ExemptFringeBenefit";

        public override int[] CategoryIds() => new int[0];
        public override EmployeePaymentSummaryLine NewLine() => new ExemptFringeBenefitEmployeePaymentSummaryLine { ReportablePaymentSummaryFieldId = Id };
    }
}
