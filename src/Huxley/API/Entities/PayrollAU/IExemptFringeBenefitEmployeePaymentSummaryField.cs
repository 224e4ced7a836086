/*
 * Employee line for an exempt fringe benefit field; adds no members.
 */
namespace VALNEVIK.Huxley.API.Entities.PayrollAU
{
    public interface IExemptFringeBenefitEmployeePaymentSummaryField : IReportableEmployeePaymentSummaryField
    {
    }
}
