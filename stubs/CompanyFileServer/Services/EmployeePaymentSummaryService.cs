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
    public class EmployeePaymentSummaryService : IIntEmployeePaymentSummaryService
    {
        private readonly CompanyFileServer _server;

        public EmployeePaymentSummaryService(CompanyFileServer server)
        {
            _server = server;
        }

        public IEmployeePaymentSummary GetItemById(int id)
        {
            return CompanyFileJson.Copy(_server.File.EmployeePaymentSummaries.Find(s => s.Id == id));
        }

        public void UpdateItem(IEmployeePaymentSummary item)
        {
            _server.ValidateSummary(item);
            item.Id = _server.StoreSummary(item).Id;
            _server.Save();
        }

        public void AddDefaultLinesToEmployeePaymentSummary(IEmployeePaymentSummary employeePaymentSummary, IElectronicReportingSpecificationDataTemplate dataTemplate)
        {
            CompanyFileServer.AddDefaultLines(employeePaymentSummary, dataTemplate);
        }

        /// <summary>
        /// The stored summary with a line for every field and its generated amounts worked out again.
        /// </summary>
        public IEmployeePaymentSummary CalculateGeneratedAmounts(int paymentSummarySessionId, int employeePaymentSummaryId)
        {
            var summary = CompanyFileJson.Copy(_server.File.EmployeePaymentSummaries
                .Find(s => s.Id == employeePaymentSummaryId && s.PaymentSummarySessionId == paymentSummarySessionId));
            if (summary != null)
            {
                _server.Regenerate(summary);
            }
            return summary;
        }

        public IEnumerable<IReportableEmployerPaymentSummary> CalculateReportableEmployerSuper(int paymentSummarySessionId)
        {
            return _server.ReportableEmployerSuper(paymentSummarySessionId);
        }

        public IEtpDetails GetNewEtpInformation() => new EtpDetails();

        public IEnumerable<IBusinessRuleDescriptor> GetValidationRules(Type entityType)
        {
            var rules = _server.CurrentTemplate()?.Rules ?? new TemplateRules();
            if (typeof(IReportableEmployeePaymentSummaryField).IsAssignableFrom(entityType)) return rules.ReportableEmployeePaymentSummaryField;
            if (typeof(IEmployeePaymentSummary).IsAssignableFrom(entityType)) return rules.EmployeePaymentSummary;
            return Enumerable.Empty<IBusinessRuleDescriptor>();
        }
    }
}
