namespace VALNEVIK.Huxley.UI.Framework.Utilities.EventPublisher
{
    /// <summary>
    /// Published when the payment summary email defaults have been saved.
    /// </summary>
    public class EmailDefaultEvent
    {
        public string OriginalPaymentSummarySubject { get; set; }

        public string OriginalPaymentSummaryBody { get; set; }

        public string AmendedPaymentSummarySubject { get; set; }

        public string AmendedPaymentSummaryBody { get; set; }
    }
}
