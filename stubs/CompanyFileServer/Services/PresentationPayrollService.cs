// Part of the company file server stand-in (stands in for the server that holds company files).
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Presentation.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API;

namespace VALNEVIK.StandIns.CompanyFileServer.Services
{
    public class PresentationPayrollService : IPresentationPayrollService
    {
        private readonly CompanyFileServer _server;

        public PresentationPayrollService(CompanyFileServer server)
        {
            _server = server;
        }

        public IEnumerable<ISuperannuationPayrollCategorySummary> GetSuperannuationPayrollCategorySummary() => _server.SuperannuationCategories();
    }
}
