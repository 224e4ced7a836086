/*
 * Template field for exempt fringe benefits; adds no members to the base.
 */
namespace VALNEVIK.Huxley.API.Entities.PayrollAU
{
    public interface IExemptFringeBenefitPaymentSummaryField : IReportablePaymentSummaryField
    {
    }
}
