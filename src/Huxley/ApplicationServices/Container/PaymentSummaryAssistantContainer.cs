/*
 * A plain property bag that implements the assistant container. It holds no logic, so whatever a
 * service or screen assigns is returned as is, and every collection stays null until something
 * assigns it.
 */
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Core.Validation;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.Presentation.PresentationEntities;
using VALNEVIK.Huxley.API.ValueObjects;
using VALNEVIK.Huxley.ApplicationServices.Container.API;

namespace VALNEVIK.Huxley.ApplicationServices.Container
{
    public class PaymentSummaryAssistantContainer : IPaymentSummaryAssistantContainer
    {
        /// <summary>
        /// Each Save of the assistant service returns the session, specification and template as
        /// saved. Replacing them from that result keeps the screen in step with the stored data.
        /// </summary>
        public IPaymentSummarySession PaymentSummarySession { get; set; }
        public IElectronicReportingSpecification ElectronicReportingSpecification { get; set; }
        public IElectronicReportingSpecificationDataTemplate ElectronicReportingSpecificationDataTemplate { get; set; }
        public IEnumerable<ISuperannuationPayrollCategorySummary> SuperannuationPayrollCategories { get; set; }
        public int PayrollYear { get; set; }
        public bool IsFirstRun { get; set; }
        public IPaymentSummaryProviderDetails NewProviderDetails { get; set; }
        public IPaymentSummaryProviderContactDetails NewProviderContactDetails { get; set; }
        /// <summary>
        /// These are typed as IEnumerable, so a caller that needs counts or indexing must
        /// materialise the sequence. A lazy query assigned here is evaluated again on each
        /// enumeration.
        /// </summary>
        public IEnumerable<IEmployeePaymentSummary> EmployeePaymentSummaries { get; set; }
        public IEnumerable<IReportableEmployerPaymentSummary> ReportableEmployerPaymentSummaries { get; set; }
        public IEnumerable<IBusinessRuleDescriptor> PaymentSummaryCompanyDetailsRules { get; set; }
        public IEnumerable<IBusinessRuleDescriptor> PaymentSummaryCompanyContactDetailsRules { get; set; }
        public IEnumerable<IBusinessRuleDescriptor> PaymentSummaryProviderRules { get; set; }
        public IEnumerable<IBusinessRuleDescriptor> PaymentSummaryProviderContactRules { get; set; }
        public IEnumerable<IBusinessRuleDescriptor> EmployeePaymentSummaryRules { get; set; }
        public IEnumerable<IBusinessRuleDescriptor> ReportableEmployeePaymentSummaryFieldRules { get; set; }
    }
}
