using VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries;
using System.Collections.Generic;
using VALNEVIK.ARLive.UI.PaymentSummaries.Models;
using VALNEVIK.Huxley.UI.Controllers.Helpers;
using VALNEVIK.Huxley.RF.API.FormTemplates;


namespace VALNEVIK.ARLive.UI.PaymentSummaries.Forms
{
    public interface IPaymentSummarySender
    {
        /// <summary>
        /// The returned flag tells whether printing went ahead; the copy count applies to each
        /// summary given.
        /// </summary>
        bool PrintPaymentSummary(
            int getNumberOfCopiesToPrint,
            IEnumerable<UIEmployeePaymentSummary> getEmployeePaymentSummaryToPrint);

        /// <summary>
        /// Notices about the emailing are raised through the helper passed in.
        /// </summary>
        void EmailPaymentSummaries(
            IEnumerable<EmployeeWithEmail> employees,
            INotificationHelper notificationHelper);

        /// <summary>
        /// Returns the summaries picked on screen, which are then passed to printing or emailing.
        /// </summary>
        IList<UIEmployeePaymentSummary> GetSelectedPaymentSummaries();

        /// <summary>
        /// Check if the data is valid to print
        /// </summary>    
        /// <param name="employeePaymentSummary">the PS to check prior printing</param>
        /// <param name="templateType">The RF template being printed</param>
        bool ValidatePrintable(
             UIEmployeePaymentSummary employeePaymentSummary,
             FormTemplateType templateType);
    }
}
