// Part of the company file server stand-in (stands in for the server that holds company files).
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Core.Validation;
using VALNEVIK.StandIns.CompanyFileServer.Entities;

namespace VALNEVIK.StandIns.CompanyFileServer
{
    /// <summary>
    /// The content of a company file (JSON).
    /// </summary>
    public class CompanyFile
    {
        [JsonProperty("_comment", Order = -2)]
        public string Comment { get; set; }
        public CompanyInfo Company { get; set; } = new CompanyInfo();
        public ProductCode ProductCode { get; set; }
        public ComplianceRegion ComplianceRegion { get; set; }
        public UserInfo User { get; set; } = new UserInfo();
        public bool IsReadOnly { get; set; }
        public bool IsOnline { get; set; }
        public bool IsSmartEmail { get; set; }
        public int CurrentPayrollYear { get; set; }
        public CompanyPreferences Preferences { get; set; } = new CompanyPreferences();
        public List<PayrollCategory> PayrollCategories { get; set; } = new List<PayrollCategory>();
        public List<Card> Cards { get; set; } = new List<Card>();
        public List<EmployeePayrollDetails> PayrollDetails { get; set; } = new List<EmployeePayrollDetails>();
        public List<BusinessRuleDescriptor> PayrollDetailsRules { get; set; } = new List<BusinessRuleDescriptor>();
        public List<PayLine> PayHistory { get; set; } = new List<PayLine>();
        public List<ElectronicReportingSpecification> ElectronicReportingSpecifications { get; set; } = new List<ElectronicReportingSpecification>();
        public List<DataTemplate> DataTemplates { get; set; } = new List<DataTemplate>();
        public List<PaymentSummarySession> PaymentSummarySessions { get; set; } = new List<PaymentSummarySession>();
        public List<EmployeePaymentSummary> EmployeePaymentSummaries { get; set; } = new List<EmployeePaymentSummary>();

        public static CompanyFile Load(string path)
        {
            return JsonConvert.DeserializeObject<CompanyFile>(File.ReadAllText(path), CompanyFileJson.Settings);
        }

        public void Save(string path)
        {
            File.WriteAllText(path, JsonConvert.SerializeObject(this, Formatting.Indented, CompanyFileJson.Settings));
        }
    }
}
