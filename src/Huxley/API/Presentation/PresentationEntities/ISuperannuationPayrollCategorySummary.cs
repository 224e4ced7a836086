/*
 * A read-only summary of a superannuation payroll category: its id, description and contribution
 * basis.
 */
using VALNEVIK.Huxley.API.Enums.Payroll;

namespace VALNEVIK.Huxley.API.Presentation.PresentationEntities
{
    public interface ISuperannuationPayrollCategorySummary
    {
        int Id { get; }
        string Description { get; }
        SuperannuationContributionBasis ContributionBasis { get; }
    }
}
