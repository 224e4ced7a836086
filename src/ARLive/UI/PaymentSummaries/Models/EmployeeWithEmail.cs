namespace VALNEVIK.ARLive.UI.PaymentSummaries.Models
{
    using System;
    using VALNEVIK.Huxley.API.Entities;
    using VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries;

    /// <summary>
    /// Represents a Employee details for UI showcasing resend flow.
    /// </summary>
    public class EmployeeWithEmail : Employee
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EmployeeWithEmail"/> class.
        /// </summary>
        /// <param name="employeeName">Name of the employee.</param>
        /// <param name="employeeId">The unique identifer of the current employee.</param>
        /// <param name="originalEmailAddress">The original email address of the current employee.</param>
        /// <param name="subject">The subject of the email.</param>
        /// <param name="message">The message of the email.</param>
        /// <param name="isChecked">The flag to checked or unchecked the current employee Entity.</param>
        /// <param name="uiEmployeePaymentSummary">The UI employee payment summary.</param>
        /// <param name="payrollDetailsUid">The payroll details Uid of current employee</param>
        /// <param name="employmentBasis">The employment basis for employee.</param>
        /// <param name="etpInformation">The ETP information for employee.</param>
        public EmployeeWithEmail(string employeeName, int employeeId, string originalEmailAddress, string subject, string message, bool isChecked, UIEmployeePaymentSummary uiEmployeePaymentSummary, Guid? payrollDetailsUid, EmploymentType employmentBasis, UIEtpDetails etpInformation) : base(employeeName, employeeId, isChecked)
        {
            // Null and empty inputs are normalised to empty strings, so the Equals calls in
            // UpdateEmailContent never run on null.
            OriginalEmailAddress = string.IsNullOrEmpty(originalEmailAddress) ? string.Empty : originalEmailAddress;
            // The editable address starts as a copy of the original, so callers can detect whether
            // the user changed it.
            EmailAddress = OriginalEmailAddress;
            Subject = string.IsNullOrEmpty(subject) ? string.Empty : subject;
            // The original subject and message are snapshots used to tell user edits apart from
            // generated text.
            OriginalSubject = Subject;
            Message = string.IsNullOrEmpty(message) ? string.Empty : message;
            OriginalMessage = Message;
            PayrollDetailsUid = payrollDetailsUid;
            EmploymentBasis = employmentBasis;
            EtpInformation = etpInformation;
            UiEmployeePaymentSummary = uiEmployeePaymentSummary;
        }

        /// <summary>
        /// Gets the UI employee payment summary.
        /// </summary>
        /// <value>
        /// The UI employee payment summary.
        /// </value>
        public UIEmployeePaymentSummary UiEmployeePaymentSummary { get; private set; }

        /// <summary>
        /// Gets or sets the original email address of the current employee. Readonly.
        /// </summary>
        public string OriginalEmailAddress { get; set; }

        /// <summary>
        /// Gets or sets the original subject of the email. Readonly.
        /// </summary>
        private string OriginalSubject { get; set; }

        /// <summary>
        /// Gets or sets the original message of the email. Readonly.
        /// </summary>
        private string OriginalMessage { get; set; }

        /// <summary>
        /// Gets or sets the email address.
        /// </summary>
        public string EmailAddress { get; set; }

        /// <summary>
        /// Gets or sets the subject of the email.
        /// </summary>
        public string Subject { get; set; }

        /// <summary>
        /// Gets or sets the message of the email.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets the payroll details uid of current employee.
        /// </summary>
        public Guid? PayrollDetailsUid { get; set; }

        /// <summary>
        /// Gets or sets the employment basis for employee.
        /// </summary>
        public EmploymentType EmploymentBasis { get; set; }

        /// <summary>
        /// Gets or sets the etp information for employee.
        /// </summary>
        public UIEtpDetails EtpInformation { get; set; }

        /// <summary>
        /// Updates the email subject and message, if user has not changed it.
        /// Otherwise should retain the subject and email details.
        /// </summary>
        public void UpdateEmailContent()
        {
            // Company preferences and email metadata are reset before the regenerated Subject and
            // Message are read below.
            UiEmployeePaymentSummary.ResetContextCompanyPreferences();
            UiEmployeePaymentSummary.ResetEmailMetadata();
            // The subject is replaced only if the user has not edited it since the last snapshot.
            // Edited text is kept.
            if (Subject.Equals(OriginalSubject))
            {
                Subject = UiEmployeePaymentSummary.Subject;
            }

            if (Message.Equals(OriginalMessage))
            {
                Message = UiEmployeePaymentSummary.Message;
            }

            // Re-snapshots after every update, so the next call compares against the latest
            // generated text, not the construction-time text.
            OriginalSubject = UiEmployeePaymentSummary.Subject;
            OriginalMessage = UiEmployeePaymentSummary.Message;
        }
    }
}
