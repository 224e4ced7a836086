/*
 * Extends the superannuation linking data with what the rest of the payment summary assistant
 * needs. That is the payroll year, provider detail objects to fill in, the employee and reportable
 * employer payment summaries, and the business rule descriptors that each section's data is
 * checked against.
 */
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Core.Validation;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.ValueObjects;

namespace VALNEVIK.Huxley.ApplicationServices.Container.API
{
    /// <summary>
    /// Everything the payment summary assistant works on for one payroll year.
    /// </summary>
    public interface IPaymentSummaryAssistantContainer : ILinkSuperannuationCategoriesContainer
    {
        int PayrollYear { get; set; }
        bool IsFirstRun { get; set; }
        IPaymentSummaryProviderDetails NewProviderDetails { get; set; }
        IPaymentSummaryProviderContactDetails NewProviderContactDetails { get; set; }
        /// <summary>
        /// SavePaymentSummarySetupFieldsData recalculates these summaries and carries them back
        /// here.
        /// </summary>
        IEnumerable<IEmployeePaymentSummary> EmployeePaymentSummaries { get; set; }
        IEnumerable<IReportableEmployerPaymentSummary> ReportableEmployerPaymentSummaries { get; set; }
        /// <summary>
        /// The rule descriptors are grouped by section, so each assistant page can check its own
        /// data against them.
        /// </summary>
        IEnumerable<IBusinessRuleDescriptor> PaymentSummaryCompanyDetailsRules { get; set; }
        IEnumerable<IBusinessRuleDescriptor> PaymentSummaryCompanyContactDetailsRules { get; set; }
        IEnumerable<IBusinessRuleDescriptor> PaymentSummaryProviderRules { get; set; }
        IEnumerable<IBusinessRuleDescriptor> PaymentSummaryProviderContactRules { get; set; }
        IEnumerable<IBusinessRuleDescriptor> EmployeePaymentSummaryRules { get; set; }
        IEnumerable<IBusinessRuleDescriptor> ReportableEmployeePaymentSummaryFieldRules { get; set; }
    }
}
