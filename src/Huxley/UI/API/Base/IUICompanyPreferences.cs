namespace VALNEVIK.Huxley.UI.API.Base
{
    /// <summary>
    /// The company's preferences as the UI reads them: the payment summary email defaults.
    /// </summary>
    public interface IUICompanyPreferences
    {
        string DefaultNewPaySummaryEmailSubject { get; set; }

        string DefaultNewPaySummaryEmailBody { get; set; }

        string DefaultAmendmentPaySummaryEmailSubject { get; set; }

        string DefaultAmendmentPaySummaryEmailBody { get; set; }
    }
}
