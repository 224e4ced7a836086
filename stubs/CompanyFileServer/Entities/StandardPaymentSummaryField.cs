// Part of the company file server stand-in (stands in for the server that holds company files).
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using VALNEVIK.Huxley.API.Entities.PayrollAU;

namespace VALNEVIK.StandIns.CompanyFileServer.Entities
{
    /// <summary>
    /// CategoryIds lists related category ids in order, duplicates kept; NewLine links lines by Id.
    /// </summary>
    public class StandardPaymentSummaryField : ReportablePaymentSummaryField, IStandardPaymentSummaryField
    {
        public override string Kind => "Standard";
        [JsonProperty(Order = 1)]
        public IList<IStandardPaymentSummaryFieldPayrollCategoryRef> RelatedPayrollCategories { get; } = new List<IStandardPaymentSummaryFieldPayrollCategoryRef>();

        public override int[] CategoryIds() => RelatedPayrollCategories.Select(c => c.PayrollCategoryId).ToArray();
        public override EmployeePaymentSummaryLine NewLine() => new StandardEmployeePaymentSummaryLine { ReportablePaymentSummaryFieldId = Id };
    }
}
