// Part of the company file server stand-in (stands in for the server that holds company files).
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Core.Validation;

namespace VALNEVIK.StandIns.CompanyFileServer.Entities
{
    /// <summary>
    /// The business rules the specification sets for each part of the data template.
    /// </summary>
    public class TemplateRules
    {
        public List<BusinessRuleDescriptor> CompanyDetails { get; set; } = new List<BusinessRuleDescriptor>();
        public List<BusinessRuleDescriptor> ContactDetails { get; set; } = new List<BusinessRuleDescriptor>();
        public List<BusinessRuleDescriptor> ProviderDetails { get; set; } = new List<BusinessRuleDescriptor>();
        public List<BusinessRuleDescriptor> ProviderContactDetails { get; set; } = new List<BusinessRuleDescriptor>();
        public List<BusinessRuleDescriptor> EmployeePaymentSummary { get; set; } = new List<BusinessRuleDescriptor>();
        public List<BusinessRuleDescriptor> ReportableEmployeePaymentSummaryField { get; set; } = new List<BusinessRuleDescriptor>();
    }
}
