/*
 * Payroll category kinds: wage, deduction, tax and superannuation.
 */
namespace VALNEVIK.Huxley.API.Entities.PayrollAU
{
    public enum PayrollCategoryType
    {
        Wage,
        Deduction,
        Tax,
        Superannuation
    }
}
