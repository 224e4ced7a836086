namespace VALNEVIK.Huxley.UI.API.Base
{
    /// <summary>
    /// Keys of the values remembered for the open company file.
    /// </summary>
    public enum StoreKeys
    {
        IsOriginalSubmission,
        IsEmployeePaymentRecordsSelected,
        SelectedEmployeePaymentIds,
        PaymentSummary_Folder,
        PaymentSummaryEMPDUPEPath
    }
}
