/*
 * The basis on which a superannuation payroll category's contributions are made, as
 * ISuperannuationPayrollCategorySummary.ContributionBasis reports it.
 */
namespace VALNEVIK.Huxley.API.Enums.Payroll
{
    public enum SuperannuationContributionBasis
    {
        EmployerStatutory,
        EmployerAdditional,
        EmployerProductivity,
        EmployerRedundancy,
        EmployeeAdditional,
        SpouseEmployerOnly,
        SubAmountEmployee
    }
}
