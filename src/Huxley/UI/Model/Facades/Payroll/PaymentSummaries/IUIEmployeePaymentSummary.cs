/*
 * Validatable UI view of one employee's payment summary within a session, carrying its reportable
 * field lines.
 */
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.UI.API;
using VALNEVIK.Huxley.UI.API.Base;

namespace VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries
{
    public interface IUIEmployeePaymentSummary : IUIValidatable
    {
        UIReportableEmployeePaymentSummaryFieldList ReportableEmployeePaymentSummaryFieldLines { get; }
        int PaymentSummarySessionId { get; set; }
        /// <summary>
        /// Read-only here, unlike the session and employee ids.
        /// </summary>
        bool IsOriginalSubmission { get; }
        int EmployeeId { get; set; }
    }
}
