/*
 * Accumulates per-form counts of payment summaries across a set of employees. A caller first sets
 * PaymentSummarySender, either directly or through Intialize. It then calls WithEmailDetail once
 * per employee and finally calls Build to get the counter. Each increment carries the sender's
 * ValidatePrintable result for that employee's summary and form. Build hands back the one shared
 * SummaryCounter, so WithEmailDetail calls made after Build keep changing the counter already
 * returned.
 */
namespace VALNEVIK.ARLive.UI.PaymentSummaries.Builders
{
    using Forms;
    using Helpers;
    using Huxley.API.Entities;
    using Huxley.RF.API.FormTemplates;
    using Models;

    public class SummaryCounterBuilder : ISummaryCounterBuilder
    {
        /// <summary>
        /// Created once in the constructor and never replaced, so every WithEmailDetail call on
        /// this builder adds to the same counter.
        /// </summary>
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
        /// Individuals count an INB summary, plus an ETP summary when ETP information is
        /// present. Labour-hire workers count a labour hire summary. Any other basis adds nothing.
        /// </summary>
        public void WithEmailDetail(EmployeeWithEmail emailDetails)
        {
            // Each case passes the same UiEmployeePaymentSummary to ValidatePrintable and changes
            // only the form type.
            switch (emailDetails.EmploymentBasis)
            {
                case EmploymentType.Individual:
                    // PaymentSummarySender must already be set, because calling ValidatePrintable
                    // on a null sender raises a NullReferenceException.
                    summaryCounter.Increment(FormTemplateType.Inb, PaymentSummarySender.ValidatePrintable(emailDetails.UiEmployeePaymentSummary, FormTemplateType.Inb));
                    if (emailDetails.EtpInformation != null)
                    {
                        summaryCounter.Increment(FormTemplateType.Ps1998, PaymentSummarySender.ValidatePrintable(emailDetails.UiEmployeePaymentSummary, FormTemplateType.Ps1998));
                    }
                    break;
                case EmploymentType.LabourHire:
                    summaryCounter.Increment(FormTemplateType.Ps2278, PaymentSummarySender.ValidatePrintable(emailDetails.UiEmployeePaymentSummary, FormTemplateType.Ps2278));
                    break;
            }
        }

        public SummaryCounter Build()
        {
            return summaryCounter;
        }

        /// <summary>
        /// Sets the same property as the public setter does, so either route prepares the builder
        /// for WithEmailDetail.
        /// </summary>
        public void Intialize(IPaymentSummarySender paymentSummarySender)
        {
            PaymentSummarySender = paymentSummarySender;
        }

        #endregion
    }
}
