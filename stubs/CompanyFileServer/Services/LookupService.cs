// Part of the company file server stand-in (stands in for the server that holds company files).
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.UI.API.Services;
using VALNEVIK.StandIns.CompanyFileServer.Entities;

namespace VALNEVIK.StandIns.CompanyFileServer.Services
{
    /// <summary>
    /// Lookup rows: cards (names and addresses), employee payroll details and payroll categories.
    /// </summary>
    public class LookupService : IUILookupService
    {
        private readonly CompanyFileServer _server;

        public LookupService(CompanyFileServer server)
        {
            _server = server;
        }

        public IEnumerable<T> GetLookupData<T>() where T : class, ILookupKey
        {
            if (typeof(T).IsAssignableFrom(typeof(Card))) return CompanyFileJson.Copy(_server.File.Cards).Cast<T>();
            if (typeof(T).IsAssignableFrom(typeof(EmployeePayrollDetails))) return CompanyFileJson.Copy(_server.File.PayrollDetails).Cast<T>();
            if (typeof(T).IsAssignableFrom(typeof(PayrollCategory))) return CompanyFileJson.Copy(_server.File.PayrollCategories).Cast<T>();
            return null;
        }
    }
}
