// Part of the company file server stand-in (stands in for the server that holds company files).
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.Enums.Payroll;
using VALNEVIK.Huxley.API.Presentation.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.StandIns.CompanyFileServer.Entities
{
    /// <summary>
    /// A payroll category; superannuation categories also carry their contribution basis.
    /// </summary>
    public class PayrollCategory : IPayrollCategoriesLookup, ISuperannuationPayrollCategorySummary
    {
        public int Id { get; set; }
        public string Description { get; set; }
        public PayrollCategoryType Type { get; set; }
        public SuperannuationContributionBasis? ContributionBasis { get; set; }

        SuperannuationContributionBasis ISuperannuationPayrollCategorySummary.ContributionBasis => ContributionBasis.GetValueOrDefault();
    }
}
