/*
 * Standard template field that also carries a settable description.
 */
namespace VALNEVIK.Huxley.API.Entities.PayrollAU
{
    public interface INameablePaymentSummaryField : IStandardPaymentSummaryField
    {
        string Description { get; set; }
    }
}
