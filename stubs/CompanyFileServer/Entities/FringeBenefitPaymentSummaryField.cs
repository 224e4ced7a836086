// Part of the company file server stand-in (stands in for the server that holds company files).
using VALNEVIK.Huxley.API.Entities.PayrollAU;

namespace VALNEVIK.StandIns.CompanyFileServer.Entities
{
    /// <summary>
    /// Not made up of payroll categories: generated from the employee's reportable fringe benefits.
    /// </summary>
    public class FringeBenefitPaymentSummaryField : ReportablePaymentSummaryField, IFringeBenefitPaymentSummaryField
    {
        public override string Kind => "FringeBenefit";

        public override int[] CategoryIds() => new int[0];
        public override EmployeePaymentSummaryLine NewLine() => new FringeBenefitEmployeePaymentSummaryLine { ReportablePaymentSummaryFieldId = Id };
    }
}
