/*
 * Superannuation contribution kinds that a superannuation payment summary field links payroll
 * categories to.
 */
namespace VALNEVIK.Huxley.API.Enums
{
    public enum SuperannuationPaymentSummaryFieldPayrollCategoryType
    {
        EmployerCompulsory,
        EmployeeNonCompulsory,
        SalarySacrifice
    }
}
