using VALNEVIK.Huxley.API.Entities.PayrollAU;

namespace VALNEVIK.Huxley.API.Services.PayrollAU
{
    public interface IPaymentSummarySessionService : IService<IPaymentSummarySession>
    {
        /// <summary>
        /// The session of the payroll year, created (unsaved) when there is none yet.
        /// </summary>
        IPaymentSummarySession GetPaymentSummarySession(int payrollYear, int electronicReportingSpecificationId);
    }
}
