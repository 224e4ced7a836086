using VALNEVIK.ARLive.UI.PaymentSummaries.Controllers;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.Model.Facades.Cards.EmployeePayroll;
using VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries;

namespace VALNEVIK.ARLive.UI.PaymentSummaries.Helpers
{
   /// <summary>
   /// Interface definition of IEmployeePaymentSummaryInfoControllerHelper.
   /// </summary>
    public interface IEmployeePaymentSummaryInfoControllerHelper
    {
       /// <summary>
       /// Gets the employee payroll details.
       /// </summary>
       /// <param name="uiContext">The ui context.</param>
       /// <param name="controller">The controller.</param>
       /// <param name="employeeId">The employee identifier.</param>
        UIEmployeePayrollDetails GetEmployeePayrollDetails(IUIContext uiContext,
           EmployeePaymentSummaryInfoController controller, int employeeId);

       /// <summary>
       /// Gets the employee payment summary.
       /// </summary>
       /// <param name="uiContext">The ui context.</param>
       /// <param name="controller">The controller.</param>
       /// <param name="employeePaymentSummaryId">The employee payment summary identifier.</param>
       /// <param name="paymentSummarySessionId">The payment summary session identifier.</param>
        UIEmployeePaymentSummary GetEmployeePaymentSummary(IUIContext uiContext,
           EmployeePaymentSummaryInfoController controller, int employeePaymentSummaryId, int paymentSummarySessionId);

    }
}
