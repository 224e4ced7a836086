/*
 * Extends the payment summary session service contract without adding any members.
 */
namespace VALNEVIK.Huxley.API.Services.PayrollAU
{
    public interface IIntPaymentSummarySessionService : IPaymentSummarySessionService
    {
    }
}
