/*
 * Employee line for a fringe benefit field; adds no members.
 */
namespace VALNEVIK.Huxley.API.Entities.PayrollAU
{
    public interface IFringeBenefitEmployeePaymentSummaryField : IReportableEmployeePaymentSummaryField
    {
    }
}
