// Part of the company file server stand-in (stands in for the server that holds company files).
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.ApplicationServices.Container.API;
using VALNEVIK.StandIns.CompanyFileServer.Entities;

namespace VALNEVIK.StandIns.CompanyFileServer.Services
{
    public class LinkSuperannuationCategoriesContainerService : ILinkSuperannuationCategoriesContainerService
    {
        private readonly CompanyFileServer _server;

        public LinkSuperannuationCategoriesContainerService(CompanyFileServer server)
        {
            _server = server;
        }

        public ILinkSuperannuationCategoriesContainer GetNewContainerObject() => _server.Container();

        public IEnumerable<ISuperannuationPaymentSummaryFieldPayrollCategoryRef> GetNewSuperannuationPaymentSummaryFieldPayrollCategoryRef(int numberOfNewCategoryRef)
        {
            return Enumerable.Range(0, numberOfNewCategoryRef).Select(i => (ISuperannuationPaymentSummaryFieldPayrollCategoryRef)new SuperannuationCategoryRef()).ToList();
        }

        /// <summary>
        /// Only the superannuation field's links are taken from the template given.
        /// </summary>
        public IPaymentSummaryAssistantContainer SaveElectronicReportingSpecDataTemplate(IElectronicReportingSpecificationDataTemplate electronicReportSpecDataTemplate)
        {
            var stored = _server.Template(electronicReportSpecDataTemplate.Id);
            foreach (var field in electronicReportSpecDataTemplate.Lines.OfType<ISuperannuationPaymentSummaryField>())
            {
                var links = ((SuperannuationPaymentSummaryField)stored.Field(field.Id)).RelatedPayrollCategories;
                links.Clear();
                foreach (var link in field.RelatedPayrollCategories)
                {
                    links.Add(CompanyFileJson.Copy(link));
                }
            }
            _server.Save();
            return _server.Container();
        }
    }
}
