// Part of the company file server stand-in (stands in for the server that holds company files).
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core.Validation;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.Services.PayrollAU;
using VALNEVIK.Huxley.API.ValueObjects;
using VALNEVIK.StandIns.CompanyFileServer.Entities;

namespace VALNEVIK.StandIns.CompanyFileServer.Services
{
    public class DataTemplateService : IIntElectronicReportingSpecificationDataTemplateService
    {
        /// <summary>
        /// The company name of details never filled in; the assistant fills them from the company
        /// record while the name is this placeholder.
        /// </summary>
        public const string PlaceholderCompanyName = "HuxleyRemove";

        private readonly CompanyFileServer _server;

        public DataTemplateService(CompanyFileServer server)
        {
            _server = server;
        }

        public IElectronicReportingSpecificationDataTemplate GetItemById(int id) => CompanyFileJson.Copy(_server.Template(id));

        public void UpdateItem(IElectronicReportingSpecificationDataTemplate item)
        {
            _server.StoreTemplate(item);
            _server.Save();
        }

        public IPaymentSummaryCompanyDetails GetNewCompanyDetails() => new CompanyDetails { CompanyName = PlaceholderCompanyName };

        public IPaymentSummaryCompanyContactDetails GetNewCompanyContactDetails() => new CompanyContactDetails();

        public IPaymentSummaryProviderDetails GetNewProviderDetails() => new ProviderDetails();

        public IPaymentSummaryProviderContactDetails GetNewProviderContactDetails() => new ProviderContactDetails();

        /// <summary>
        /// The rules of the current payroll year's template for the part of the template given.
        /// </summary>
        public IEnumerable<IBusinessRuleDescriptor> GetValidationRules(Type entityType)
        {
            var rules = _server.CurrentTemplate()?.Rules ?? new TemplateRules();
            if (typeof(IPaymentSummaryCompanyDetails).IsAssignableFrom(entityType)) return rules.CompanyDetails;
            if (typeof(IPaymentSummaryCompanyContactDetails).IsAssignableFrom(entityType)) return rules.ContactDetails;
            if (typeof(IPaymentSummaryProviderDetails).IsAssignableFrom(entityType)) return rules.ProviderDetails;
            if (typeof(IPaymentSummaryProviderContactDetails).IsAssignableFrom(entityType)) return rules.ProviderContactDetails;
            return Enumerable.Empty<IBusinessRuleDescriptor>();
        }
    }
}
