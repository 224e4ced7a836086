/*
 * Employee line for a standard field; adds no members.
 */
namespace VALNEVIK.Huxley.API.Entities.PayrollAU
{
    public interface IStandardEmployeePaymentSummaryField : IReportableEmployeePaymentSummaryField
    {
    }
}
