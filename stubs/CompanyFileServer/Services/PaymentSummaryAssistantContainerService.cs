// Part of the company file server stand-in (stands in for the server that holds company files).
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core.Validation;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.ApplicationServices.Container;
using VALNEVIK.Huxley.ApplicationServices.Container.API;
using VALNEVIK.StandIns.CompanyFileServer.Entities;

namespace VALNEVIK.StandIns.CompanyFileServer.Services
{
    /// <summary>
    /// The assistant's server side: each step saves the session and data template (after checking
    /// the step's rules) and returns the current payroll year's data as now saved.
    /// </summary>
    public class PaymentSummaryAssistantContainerService : IPaymentSummaryAssistantContainerService
    {
        private readonly CompanyFileServer _server;

        public PaymentSummaryAssistantContainerService(CompanyFileServer server)
        {
            _server = server;
        }

        public IPaymentSummaryAssistantContainer GetNewContainerObject() => _server.Container();

        public IPaymentSummaryAssistantContainer SavePaymentSetupCompanyDetailsData(IPaymentSummarySession paymentSummarySession,
            IElectronicReportingSpecificationDataTemplate electronicReportSpecDataTemplate, bool prepareNewProviderDetails)
        {
            var rules = _server.Template(electronicReportSpecDataTemplate.Id).Rules;
            RuleCheck.ThrowIfAny(RuleCheck.Check(electronicReportSpecDataTemplate.CompanyDetails, rules.CompanyDetails)
                .Concat(RuleCheck.Check(electronicReportSpecDataTemplate.ContactDetails, rules.ContactDetails)));
            var container = Save(paymentSummarySession, electronicReportSpecDataTemplate);
            if (prepareNewProviderDetails && container.ElectronicReportingSpecificationDataTemplate.ProviderDetails == null)
            {
                container.NewProviderDetails = new ProviderDetails();
                container.NewProviderContactDetails = new ProviderContactDetails();
            }
            return container;
        }

        public IPaymentSummaryAssistantContainer SavePaymentSetupProviderDetailsData(IPaymentSummarySession paymentSummarySession,
            IElectronicReportingSpecificationDataTemplate electronicReportSpecDataTemplate)
        {
            var rules = _server.Template(electronicReportSpecDataTemplate.Id).Rules;
            RuleCheck.ThrowIfAny(RuleCheck.Check(electronicReportSpecDataTemplate.ProviderDetails, rules.ProviderDetails)
                .Concat(RuleCheck.Check(electronicReportSpecDataTemplate.ProviderContactDetails, rules.ProviderContactDetails)));
            return Save(paymentSummarySession, electronicReportSpecDataTemplate);
        }

        /// <summary>
        /// A nameable field linked to payroll categories needs a description. The session's employee
        /// payment summaries are then created or worked out again from the new links.
        /// </summary>
        public IPaymentSummaryAssistantContainer SavePaymentSummarySetupFieldsData(IPaymentSummarySession paymentSummarySession,
            IElectronicReportingSpecificationDataTemplate electronicReportSpecDataTemplate)
        {
            RuleCheck.ThrowIfAny(electronicReportSpecDataTemplate.Lines.OfType<INameablePaymentSummaryField>()
                .Where(f => f.RelatedPayrollCategories.Any() && string.IsNullOrWhiteSpace(f.Description))
                .Select(f => new ValidationResult(GlobalStandardValidationCodes.PayrollPaymentSummay_NameablePaymentSummaryFieldRequiresDescription,
                    "Description", Severity.Error, string.Format("{0} needs a description.", f.Name))));
            var session = _server.StoreSession(paymentSummarySession);
            _server.StoreTemplate(electronicReportSpecDataTemplate);
            foreach (var summary in _server.SessionSummaries(session.Id))
            {
                _server.Regenerate(summary);
                _server.StoreSummary(summary);
            }
            _server.AddMissingSummaries(session);
            _server.Save();
            var container = _server.Container();
            container.EmployeePaymentSummaries = _server.SessionSummaries(session.Id).Select(CompanyFileJson.Copy).ToList();
            return container;
        }

        public IPaymentSummaryAssistantContainer SavePaymentSummarySetupData(IPaymentSummarySession paymentSummarySession,
            IElectronicReportingSpecificationDataTemplate electronicReportSpecDataTemplate)
        {
            return Save(paymentSummarySession, electronicReportSpecDataTemplate);
        }

        public IPaymentSummaryAssistantContainer SavePaymentSummaryEmployeeData(IEnumerable<IEmployeePaymentSummary> employeePaymentSummaries)
        {
            var summaries = employeePaymentSummaries.ToList();
            summaries.ForEach(_server.ValidateSummary);
            var stored = summaries.Select(_server.StoreSummary).ToList();
            _server.Save();
            var container = _server.Container();
            container.EmployeePaymentSummaries = stored.Select(CompanyFileJson.Copy).ToList();
            return container;
        }

        /// <summary>
        /// Paid employees without a summary in the session get one first.
        /// </summary>
        public IPaymentSummaryAssistantContainer GetEmployeePaymentSummaryData(int paymentSummarySessionId)
        {
            var container = _server.Container();
            var session = _server.Session(paymentSummarySessionId);
            if (session != null)
            {
                var count = _server.File.EmployeePaymentSummaries.Count;
                _server.AddMissingSummaries(session);
                if (_server.File.EmployeePaymentSummaries.Count != count)
                {
                    _server.Save();
                }
                container.EmployeePaymentSummaries = _server.SessionSummaries(session.Id).Select(CompanyFileJson.Copy).ToList();
                container.ReportableEmployerPaymentSummaries = _server.GeneratedAmounts(session, f => true);
            }
            return container;
        }

        public List<IStandardPaymentSummaryFieldPayrollCategoryRef> GetNewStandardPaymentSummaryFieldPayrollCategoryRef(int numberOfNewCategoryRef)
        {
            return Enumerable.Range(0, numberOfNewCategoryRef).Select(i => (IStandardPaymentSummaryFieldPayrollCategoryRef)new StandardCategoryRef()).ToList();
        }

        public IEnumerable<IReportableEmployerPaymentSummary> CalculateGeneratedAmounts(int paymentSummarySessionId)
        {
            var session = _server.Session(paymentSummarySessionId);
            return session == null ? new List<IReportableEmployerPaymentSummary>() : _server.GeneratedAmounts(session, f => true);
        }

        public IEnumerable<IReportableEmployerPaymentSummary> CalculateReportableEmployerSuper(int paymentSummarySessionId)
        {
            return _server.ReportableEmployerSuper(paymentSummarySessionId);
        }

        private PaymentSummaryAssistantContainer Save(IPaymentSummarySession paymentSummarySession, IElectronicReportingSpecificationDataTemplate template)
        {
            _server.StoreSession(paymentSummarySession);
            _server.StoreTemplate(template);
            _server.Save();
            return _server.Container();
        }
    }
}
