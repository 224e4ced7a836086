// Part of the company file server stand-in (stands in for the server that holds company files).
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using VALNEVIK.Huxley.API.Entities.PayrollAU;

namespace VALNEVIK.StandIns.CompanyFileServer.Entities
{
    public class SuperannuationPaymentSummaryField : ReportablePaymentSummaryField, ISuperannuationPaymentSummaryField
    {
        public override string Kind => "Superannuation";
        [JsonProperty(Order = 1)]
        public IList<ISuperannuationPaymentSummaryFieldPayrollCategoryRef> RelatedPayrollCategories { get; } = new List<ISuperannuationPaymentSummaryFieldPayrollCategoryRef>();

        public override int[] CategoryIds() => RelatedPayrollCategories.Select(c => c.PayrollCategoryId).ToArray();
        public override EmployeePaymentSummaryLine NewLine() => new SuperannuationEmployeePaymentSummaryLine { ReportablePaymentSummaryFieldId = Id };
    }
}
