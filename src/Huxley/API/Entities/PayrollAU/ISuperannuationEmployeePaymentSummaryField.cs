/*
 * Employee line for a superannuation field; adds no members.
 */
namespace VALNEVIK.Huxley.API.Entities.PayrollAU
{
    public interface ISuperannuationEmployeePaymentSummaryField : IReportableEmployeePaymentSummaryField
    {
    }
}
