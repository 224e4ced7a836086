// Part of the company file server stand-in (stands in for the server that holds company files).
using VALNEVIK.Huxley.UI.API.Base;

namespace VALNEVIK.StandIns.CompanyFileServer.Entities
{
    public class CompanyPreferences : IUICompanyPreferences
    {
        public string DefaultNewPaySummaryEmailSubject { get; set; }
        public string DefaultNewPaySummaryEmailBody { get; set; }
        public string DefaultAmendmentPaySummaryEmailSubject { get; set; }
        public string DefaultAmendmentPaySummaryEmailBody { get; set; }
    }
}
