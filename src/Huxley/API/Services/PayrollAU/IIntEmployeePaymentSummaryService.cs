/*
 * Extends the employee payment summary service with a factory for new ETP detail objects.
 */
using VALNEVIK.Huxley.API.ValueObjects;

namespace VALNEVIK.Huxley.API.Services.PayrollAU
{
    public interface IIntEmployeePaymentSummaryService : IEmployeePaymentSummaryService
    {
        IEtpDetails GetNewEtpInformation();
    }
}
