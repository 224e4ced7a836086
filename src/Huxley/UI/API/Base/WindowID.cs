/*
 * Help windows of views, numbered from None = 0.
 */
namespace VALNEVIK.Huxley.UI.API.Base
{
    /// <summary>
    /// The help window of a view.
    /// </summary>
    public enum WindowID
    {
        /// <summary>
        /// The members after None count up from 1 in this order, so adding or moving one changes
        /// the numbers of every member after it.
        /// </summary>
        None = 0,
        PaymentSummaryAssistant,
        PaymentSummaryReview,
        PaymentSummaryReportableEmployerSuper,
        PaymentSummaries,
        EmailPaymentSummary,
        BankStatementPrinting,
        PaySlipApprove,
        SingleTouchPayrollCompanyInfo,
        HELPID_PAYSUM_BACKUP,
        CONTRACTS_EMPLOYEEPAYMENTSUMMARYINFORMATION,
        CURR_LODGE_PAYMENT_SUMMARY,
        TAX_FILING_EMPLOYER,
        uwBilldetails,
        wndPrintEmployeePaymentSummariesFrm
    }
}
