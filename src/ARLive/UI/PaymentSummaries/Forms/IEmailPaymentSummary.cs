/*
 * Exposes the form's selected employee with an email, a grid refresh and closing of the email
 * address blinky.
 */
using VALNEVIK.ARLive.UI.PaymentSummaries.Models;

namespace VALNEVIK.ARLive.UI.PaymentSummaries.Forms
{
    public interface IEmailPaymentSummary
    {
        EmployeeWithEmail CurrentlySelectedEmployee { get; }
        void RefreshGrid();
        void CloseEmailAddressBlinky();
    }
}
