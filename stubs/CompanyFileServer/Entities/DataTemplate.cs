// Part of the company file server stand-in (stands in for the server that holds company files).
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.ValueObjects;

namespace VALNEVIK.StandIns.CompanyFileServer.Entities
{
    /// <summary>
    /// Holds template details and fields; Field gives the first field with that id, null if none.
    /// </summary>
    public class DataTemplate : Entity, IElectronicReportingSpecificationDataTemplate
    {
        public IPaymentSummaryCompanyDetails CompanyDetails { get; set; }
        public IPaymentSummaryCompanyContactDetails ContactDetails { get; set; }
        public IPaymentSummaryProviderDetails ProviderDetails { get; set; }
        public IPaymentSummaryProviderContactDetails ProviderContactDetails { get; set; }
        public IList<IReportablePaymentSummaryField> Lines { get; } = new List<IReportablePaymentSummaryField>();
        public TemplateRules Rules { get; set; } = new TemplateRules();

        public IReportablePaymentSummaryField Field(int id)
        {
            return Lines.FirstOrDefault(l => l.Id == id);
        }
    }
}
