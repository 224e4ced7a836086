namespace VALNEVIK.ARLive.UI.PaymentSummaries.Resources
{
    internal static class Constants
    {
        /// <summary>
        /// The folder, in the user's documents folder, where payment summaries are saved by default.
        /// </summary>
        public const string PaymentSummaries_Default_Folder = "Payment Summaries";
    }
}
