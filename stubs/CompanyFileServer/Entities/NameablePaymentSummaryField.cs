// Part of the company file server stand-in (stands in for the server that holds company files).
using VALNEVIK.Huxley.API.Entities.PayrollAU;

namespace VALNEVIK.StandIns.CompanyFileServer.Entities
{
    public class NameablePaymentSummaryField : StandardPaymentSummaryField, INameablePaymentSummaryField
    {
        public override string Kind => "Nameable";
        public string Description { get; set; }

        public override EmployeePaymentSummaryLine NewLine() => new NameableEmployeePaymentSummaryLine { ReportablePaymentSummaryFieldId = Id };
    }
}
