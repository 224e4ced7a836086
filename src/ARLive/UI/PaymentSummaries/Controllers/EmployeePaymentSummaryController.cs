/*
 * Binds the employee payment summary service, business object and UI model types to the generic
 * base controller, adding no behaviour of its own.
 */
namespace VALNEVIK.ARLive.UI.PaymentSummaries.Controllers
{
    using VALNEVIK.Huxley.API.Entities.PayrollAU;
    using VALNEVIK.Huxley.API.Services.PayrollAU;
    using VALNEVIK.Huxley.UI.Controllers.Base;
    using VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries;

    public class EmployeePaymentSummaryController : BaseControllerBusinessObject<IIntEmployeePaymentSummaryService, IEmployeePaymentSummary, UIEmployeePaymentSummary>
    {
        /// <summary>
        /// Private, so no outside code can create it with new.
        /// </summary>
        private EmployeePaymentSummaryController()
        {
        }
    }
}
