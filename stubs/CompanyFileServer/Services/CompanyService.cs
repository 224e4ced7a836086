// Part of the company file server stand-in (stands in for the server that holds company files).
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.API.Services;
using VALNEVIK.StandIns.CompanyFileServer.Entities;

namespace VALNEVIK.StandIns.CompanyFileServer.Services
{
    public class CompanyService : IUICompanyService
    {
        private readonly CompanyFileServer _server;

        public CompanyService(CompanyFileServer server)
        {
            _server = server;
        }

        public ICompany GetCompany() => CompanyFileJson.Copy(_server.File.Company);

        public IUICompanyPreferences GetCompanyPreferences() => CompanyFileJson.Copy(_server.File.Preferences);

        public void SaveCompanyPreferences(IUICompanyPreferences preferences)
        {
            _server.File.Preferences = new CompanyPreferences
            {
                DefaultNewPaySummaryEmailSubject = preferences.DefaultNewPaySummaryEmailSubject,
                DefaultNewPaySummaryEmailBody = preferences.DefaultNewPaySummaryEmailBody,
                DefaultAmendmentPaySummaryEmailSubject = preferences.DefaultAmendmentPaySummaryEmailSubject,
                DefaultAmendmentPaySummaryEmailBody = preferences.DefaultAmendmentPaySummaryEmailBody
            };
            _server.Save();
        }
    }
}
