/*
 * Runs the email side of the payment summary screen. Attach must supply the view and SetEmailer
 * the sender before the other methods run, because they read _paymentSummaryView and _emailer
 * directly. An edited address is cleaned and validated on the selected employee. If it differs
 * from the original and the user answers Yes, it is also saved to that employee's payroll details.
 * SendEmails takes one of two paths: it builds one NotificationDetail per checked employee and
 * sends them through NotificationHelper while tallying a summary counter, or it hands the whole
 * checked list to the sender.
 */
namespace VALNEVIK.ARLive.UI.PaymentSummaries.Controllers
{
    using System;
    using System.Collections.Generic;

    using VALNEVIK.ARLive.UI.PaymentSummaries.Builders;
    using VALNEVIK.ARLive.UI.PaymentSummaries.Forms;
    using VALNEVIK.ARLive.UI.PaymentSummaries.Models;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.API.Core.Validation;
    using VALNEVIK.Huxley.API.Entities.Notification;
    using VALNEVIK.Huxley.API.Services.PayrollAU;
    using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
    using VALNEVIK.Huxley.UI.Controllers.Helpers;
    using VALNEVIK.Huxley.UI.Forms.Utilities;
    using VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries;
    using VALNEVIK.Huxley.UI.Resources;
    using VALNEVIK.Huxley.UI.Utilities;
    using VALNEVIK.Huxley.Utilities;

    public class EmailPaymentSummaryController : PrintEmailPaymentSummaryBaseController<EmployeeWithEmail>
    {
        private readonly IEmailValidatorHelper _emailValidatorHelper;
        private readonly IMessageBoxAlert _messageBoxAlert;
        private readonly ISummaryCounterBuilder _summaryCounterBuilder;
        private IEmployeePayrollDetailsService _employeePayrollDetailsService;
        private IEmailPaymentSummary _paymentSummaryView;
        /// <summary>
        /// This field can be null after construction; the NotificationHelper property fills it from
        /// Context on first use.
        /// </summary>
        private INotificationHelper _notificationHelper;
        private IPaymentSummarySender _emailer;

        public EmailPaymentSummaryController()
            : this(new EmailValidatorHelper(), new MessageBoxAlert(), null, new SummaryCounterBuilder())
        {
        }

        public EmailPaymentSummaryController(
            IEmailValidatorHelper emailValidatorHelper,
            IMessageBoxAlert messageBoxAlert,
            INotificationHelper notificationHelper,
            ISummaryCounterBuilder summaryCounterBuilder)
        {
            _emailValidatorHelper = emailValidatorHelper;
            _messageBoxAlert = messageBoxAlert;
            _notificationHelper = notificationHelper;
            _summaryCounterBuilder = summaryCounterBuilder;
        }

        private IEmployeePayrollDetailsService EmployeePayrollDetailsService
        {
            // The service is created once from Context on first access and then reused for every
            // later card update.
            get { return _employeePayrollDetailsService ?? (_employeePayrollDetailsService = Context.CreateService<IEmployeePayrollDetailsService>(false)); }
        }

        private INotificationHelper NotificationHelper
        {
            get { return _notificationHelper ?? (_notificationHelper = new NotificationHelper(Context)); }
        }

        public void Attach(IEmailPaymentSummary view)
        {
            _paymentSummaryView = view;
        }

        public void SetEmailer(IPaymentSummarySender paymentSummarySender)
        {
            _emailer = paymentSummarySender;
            // The counter builder is given the same sender through Intialize, and SendEmails later
            // feeds employees into that builder.
            _summaryCounterBuilder.Intialize(paymentSummarySender);
        }

        protected override EmployeeWithEmail CreateEmployee(UIEmployeePaymentSummary summary)
        {
            // Keeps a reference to the source summary alongside the copied fields, so later edits
            // can be traced back to the grid row.
            return new EmployeeWithEmail(
                summary.EmployeeFullName,
                summary.EmployeeId,
                summary.PaySlipEmail,
                summary.Subject,
                summary.Message,
                summary.Checked,
                summary,
                summary.PayrollDetailsUID,
                summary.EmploymentBasis,
                summary.EtpInformation);
        }

        /// <summary>
        /// Loads the payroll details for the card and throws EmployeeDoesNotHavePayrollDetails if
        /// there are none. It then saves the new PaySlipEmail and refreshes the
        /// IEmployeePayrollDetailsLookup cache so that lookups read the new address.
        /// </summary>
        private void UpdateEmailAddressInEmployeeCard(int cardId, string emailAddress)
        {
            var payrollDetails = EmployeePayrollDetailsService.GetEmployeePayrollDetailsByEmployee(cardId);
            if (payrollDetails == null)
            {
                throw new HuxleyApplicationException(ExceptionCodes.EmployeeDoesNotHavePayrollDetails);
            }

            payrollDetails.PaySlipEmail = emailAddress;
            EmployeePayrollDetailsService.UpdateItem(payrollDetails);

            Context.RefreshLookupDataCache<IEmployeePayrollDetailsLookup>();
        }

        /// <summary>
        /// Validates the checked items, and put invalid item into edit mode
        /// </summary>
        /// <param name="setSelectedItemAction">Set the given employee's controls hidden property in Grid to false</param>
        /// <returns>True if all selected items are valad</returns>
        public bool ValidateCheckedItems(Action<Employee> setSelectedItemAction)
        {
            return _emailValidatorHelper.ValidateCheckedItems<Employee>(GetCheckedEmployees(), setSelectedItemAction);
        }

        public bool ValidateEmail(object emailTextBox)
        {
            // Returns false when no employee is selected, without touching the text box; otherwise
            // the helper both decides validity and sets the indicator.
            return _paymentSummaryView.CurrentlySelectedEmployee != null
                && _emailValidatorHelper.IsEmailValidAndSetBlinky(emailTextBox);
        }

        public void ValidateSubject(object subjectTextBox, string subject)
        {
            // With no selection nothing happens; otherwise the subject is stored on the employee
            // before the text box is checked, so even an invalid subject is kept in memory.
            if (_paymentSummaryView.CurrentlySelectedEmployee != null)
            {
                _paymentSummaryView.CurrentlySelectedEmployee.Subject = subject;
                _emailValidatorHelper.IsSubjectValidAndSetBlinky(subjectTextBox);
            }
        }

        public void UpdateModifiedEmailToCard(object emailTextBox, string email)
        {
            // The delimiter cleanup runs before the null check, and the cleaned value is what gets
            // stored, compared and saved.
            var cleanedUpEmail = EmailUtility.CleanUpEmailAddressDelimeter(email);

            if (_paymentSummaryView.CurrentlySelectedEmployee == null)
            {
                return;
            }

            // warning: it's not a good idea to use both set and get in one expression.
            _paymentSummaryView.CurrentlySelectedEmployee.EmailAddress = cleanedUpEmail;

            // An invalid address stays on the in-memory employee but is neither offered for saving
            // nor followed by a grid refresh.
            if (!ValidateEmail(emailTextBox))
            {
                return;
            }
            
            // only ask if the email address was changed.
            var originalEmailAddress = _paymentSummaryView.CurrentlySelectedEmployee.OriginalEmailAddress;

            if (string.IsNullOrEmpty(originalEmailAddress) || !originalEmailAddress.Equals(_paymentSummaryView.CurrentlySelectedEmployee.EmailAddress))
            {
                if (_messageBoxAlert.Show(
                    MessageBoxAlertType.Question,
                    Huxley.UI.Resources.Languages.EmailPaySlips_SaveToCardWarning,
                    MessageBoxAlertButtons.YesNo)
                    == System.Windows.Forms.DialogResult.Yes)
                {
                    var cardId = _paymentSummaryView.CurrentlySelectedEmployee.EmployeeId;

                    UpdateEmailAddressInEmployeeCard(cardId, _paymentSummaryView.CurrentlySelectedEmployee.EmailAddress);
                    // Moving the original to the saved value means that re-entering the same
                    // address later raises no second prompt.
                    _paymentSummaryView.CurrentlySelectedEmployee.OriginalEmailAddress = cleanedUpEmail;

                    // The backing UI summary is updated too, so that employees rebuilt from the
                    // summaries carry the saved address.
                    GetUiEmployeePaymentSummaryWithId(cardId).PaySlipEmail = cleanedUpEmail;
                }
            
                // The grid refreshes after the prompt whether the answer was Yes or No.
                _paymentSummaryView.RefreshGrid();
            }
        }

        public void ShowEmailSendingMessage()
        {
            _messageBoxAlert.Show(MessageBoxAlertType.Message, Languages.EmailPaymentSummaries_WaitEmailFinishSendingWarning, Languages.Still_Working, MessageBoxAlertButtons.OK);
        }

        /// <summary>
        /// Send emails to selected employees with attachements
        ///     1) Generate the attachments
        ///     2) Create NotificationContent
        ///     3) create NotificationDetail
        ///     4) pass to NotificationHelper to send email
        /// </summary>
        public void SendEmails()
        {
            // The first branch builds notifications here; the else branch leaves everything,
            // including the result message, to the sender set by SetEmailer.
            if (NotificationHelper.IsSmartEmail)
            {
                var selectedEmployees = GetCheckedEmployees();

                var details = new List<NotificationDetail>();

                foreach (var employee in selectedEmployees)
                {
                    // Only the payroll details UID, message, subject and address come from the
                    // employee; every other argument is a fixed empty, null, Unset or false value,
                    // with the resource type fixed to PaymentSummary.
                    var notificationDetail = new NotificationDetail(
                        employee.PayrollDetailsUid,
                        null, 
                        string.Empty,
                        Enums.LayoutType.Unset,
                        EmailResourceType.PaymentSummary,
                        string.Empty,
                        string.Empty,
                        employee.Message,
                        employee.Subject,
                        employee.EmailAddress,
                        string.Empty,
                        string.Empty,
                        false,
                        null,
                        null,
                        null,
                        false,
                        false);

                    details.Add(notificationDetail);

                    // Each employee is added to the counter builder as its detail is queued; the
                    // counter is built only after the whole batch is sent, and its message is
                    // shown once.
                    _summaryCounterBuilder.WithEmailDetail(employee);
                }

                NotificationHelper.SendNotification(details, null);

                var summaryCounter = _summaryCounterBuilder.Build();

                _messageBoxAlert.Show(MessageBoxAlertType.Message, summaryCounter.GetEmailPaymentSummaryMessage());
            }
            else
            {
                _emailer.EmailPaymentSummaries(GetCheckedEmployees(), NotificationHelper);
            }
        }

        public bool HandleUpdateEmailAddressValidationResult(IValidationResult result)
        {
            // Returns true only for an InvalidPersonalEmail result on the PaySlipEmail property,
            // after showing the error. A null or any other result returns false, leaving it to the
            // caller.
            if (result != null && result.Code == ExceptionCodes.InvalidPersonalEmail && result.PropertyName == "PaySlipEmail")
            {
                _messageBoxAlert.Show(MessageBoxAlertType.Error, Languages.PrintAdvicesEmail_EmailInvalid);
                return true;
            }

            return false;
        }

        public void UpdateAllEmployeeEmailContent()
        {
            // Regenerates the email content for every bound employee, not just the checked ones.
            BindedEmployeeList.ForEach(e => e.UpdateEmailContent());
        }
    }
}
