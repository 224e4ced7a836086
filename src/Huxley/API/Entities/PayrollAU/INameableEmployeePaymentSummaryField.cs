/*
 * Standard employee line that also carries an editable description.
 */
namespace VALNEVIK.Huxley.API.Entities.PayrollAU
{
    public interface INameableEmployeePaymentSummaryField : IStandardEmployeePaymentSummaryField
    {
        string Description { get; set; }
    }
}
