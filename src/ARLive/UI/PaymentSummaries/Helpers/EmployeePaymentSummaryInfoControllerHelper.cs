/*
 * Loads payroll entities through services created from the UI context and wraps each result as a
 * UI model using the controller's ConstructAndSetupUiModel. Neither method keeps state, so each
 * call creates a fresh service and returns a newly built model.
 */
namespace VALNEVIK.ARLive.UI.PaymentSummaries.Helpers
{
    using Controllers;
    using Huxley.API.Entities;
    using Huxley.API.Entities.PayrollAU;
    using Huxley.API.Services.PayrollAU;
    using Huxley.UI.API.Base;
    using Huxley.UI.Model.Facades.Cards.EmployeePayroll;
    using Huxley.UI.Model.Facades.Payroll.PaymentSummaries;

    public class EmployeePaymentSummaryInfoControllerHelper : IEmployeePaymentSummaryInfoControllerHelper
    {
        public UIEmployeePayrollDetails GetEmployeePayrollDetails(IUIContext uiContext, EmployeePaymentSummaryInfoController controller, int employeeId)
        {
            // The service comes from the context on every call and is not cached between calls.
            var employeePayrollDetailsService = uiContext.CreateService<IEmployeePayrollDetailsService>(false);
            IEmployeePayrollDetails employeePayrollDetails = employeePayrollDetailsService.GetEmployeePayrollDetailsByEmployee(employeeId);
            return controller.ConstructAndSetupUiModel<IEmployeePayrollDetails, UIEmployeePayrollDetails>(employeePayrollDetails);
        }

        public UIEmployeePaymentSummary GetEmployeePaymentSummary(IUIContext uiContext, EmployeePaymentSummaryInfoController controller, int employeePaymentSummaryId, int paymentSummarySessionId)
        {
            var employeePaymentSummaryService = uiContext.CreateService<IEmployeePaymentSummaryService>(false);
            // The session id goes first and the summary id second, the reverse of this method's
            // parameter order, and the wrapped entity is the one returned by
            // CalculateGeneratedAmounts.
            var employeePaymentSummaryEntity = employeePaymentSummaryService.CalculateGeneratedAmounts(paymentSummarySessionId, employeePaymentSummaryId);
            // The controller builds the UI model from the calculated entity.
            return controller.ConstructAndSetupUiModel<IEmployeePaymentSummary, UIEmployeePaymentSummary>(employeePaymentSummaryEntity);
        }
    }
}
