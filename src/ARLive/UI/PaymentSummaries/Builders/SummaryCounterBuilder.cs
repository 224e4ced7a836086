namespace VALNEVIK.ARLive.UI.PaymentSummaries.Builders
{
    using Forms;
    using Helpers;
    using Huxley.API.Entities;
    using Huxley.RF.API.FormTemplates;
    using Models;

    /// <summary>
    /// Accumulates per-form-type summary counts for a batch of employees.
    /// </summary>
    public class SummaryCounterBuilder : ISummaryCounterBuilder
    {
        private SummaryCounter summaryCounter;

        #region Ctor

        public SummaryCounterBuilder()
        {
            summaryCounter = new SummaryCounter();
        }

        #endregion

        #region Accessors

        public IPaymentSummarySender PaymentSummarySender { get; set; } 

        #endregion
        
        #region Methods

        /// <summary>
        /// Casual employees count an original summary, plus an ETP summary when ETP information is
        /// present. Contractors count a lump sum H summary. Any other basis adds nothing.
        /// </summary>
        public void WithEmailDetail(EmployeeWithEmail emailDetails)
        {
            switch (emailDetails.EmploymentBasis)
            {
                case EmploymentType.Casual:
                    // Intialize must have been called first, because PaymentSummarySender is
                    // dereferenced here.
                    summaryCounter.Increment(FormTemplateType.OriginalPaymentSummary, PaymentSummarySender.ValidatePrintable(emailDetails.UiEmployeePaymentSummary, FormTemplateType.OriginalPaymentSummary));
                    if (emailDetails.EtpInformation != null)
                    {
                        summaryCounter.Increment(FormTemplateType.OriginalETPPaymentSummary, PaymentSummarySender.ValidatePrintable(emailDetails.UiEmployeePaymentSummary, FormTemplateType.OriginalETPPaymentSummary));
                    }
                    break;
                case EmploymentType.Contractor:
                    summaryCounter.Increment(FormTemplateType.OriginalLumpSumHPaymentSummary, PaymentSummarySender.ValidatePrintable(emailDetails.UiEmployeePaymentSummary, FormTemplateType.OriginalLumpSumHPaymentSummary));
                    break;
            }
        }

        /// <summary>
        /// Returns the same mutable counter each time. Later WithEmailDetail calls keep adding to
        /// an already built result.
        /// </summary>
        public SummaryCounter Build()
        {
            return summaryCounter;
        }

        public void Intialize(IPaymentSummarySender paymentSummarySender)
        {
            PaymentSummarySender = paymentSummarySender;
        }

        #endregion
    }
}
