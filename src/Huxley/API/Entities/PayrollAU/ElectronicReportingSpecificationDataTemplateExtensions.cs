using System.Linq;

namespace VALNEVIK.Huxley.API.Entities.PayrollAU
{
    public static class ElectronicReportingSpecificationDataTemplateExtensions
    {
        /// <summary>
        /// The template's field of that name and, when a generated description is given, that
        /// description; null when there is none.
        /// </summary>
        public static IReportablePaymentSummaryField GetReportablePaymentSummaryField(this IElectronicReportingSpecificationDataTemplate template, string name, string generatedDescription)
        {
            return template.Lines.FirstOrDefault(f => f.Name == name
                && (string.IsNullOrEmpty(generatedDescription) || f.GeneratedDescription == generatedDescription));
        }
    }
}
