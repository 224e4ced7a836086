using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.API.Services;
using VALNEVIK.Huxley.UI.Controllers.Base;
using VALNEVIK.Huxley.UI.Framework.Utilities.EventPublisher;

namespace VALNEVIK.ARLive.UI.Setup
{
    /// <summary>
    /// Stands for the controller of the program's own email defaults screen: the company's payment
    /// summary email defaults.
    /// </summary>
    public class EmailDefaultsController : BaseController
    {
        public IUICompanyPreferences Preferences => Context.CompanyPreferences;

        /// <summary>
        /// Saves the defaults to the company file, then publishes them to the open views.
        /// </summary>
        public EmailDefaultEvent Save()
        {
            Context.CreateService<IUICompanyService>().SaveCompanyPreferences(Preferences);
            var saved = new EmailDefaultEvent
            {
                OriginalPaymentSummarySubject = Preferences.DefaultNewPaySummaryEmailSubject,
                OriginalPaymentSummaryBody = Preferences.DefaultNewPaySummaryEmailBody,
                AmendedPaymentSummarySubject = Preferences.DefaultAmendmentPaySummaryEmailSubject,
                AmendedPaymentSummaryBody = Preferences.DefaultAmendmentPaySummaryEmailBody
            };
            Context.EventPublisher.Publish(saved);
            return saved;
        }
    }
}
