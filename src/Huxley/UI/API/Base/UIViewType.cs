namespace VALNEVIK.Huxley.UI.API.Base
{
    /// <summary>
    /// The views the presenter can open.
    /// </summary>
    public enum UIViewType
    {
        PayrollPaymentSummaryInfo,
        PAYMENT_SUMMARY_SUPER_LINK,
        PaymentSummariesPrint,
        CardDetails,
        PaySlipEmailDefaults,
        Backup,
        PerkBackupAndRestore,
        TaxationStatementEditor
    }
}
