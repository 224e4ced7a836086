/*
 * Kinds of payroll category that a standard payment summary field can be linked to.
 */
namespace VALNEVIK.Huxley.API.Enums
{
    public enum StandardPaymentSummaryFieldPayrollCategoryType
    {
        WagesAndSalariesAndAllowances,
        LumpSumPaymentA,
        EmploymentTerminationPayments,
        Deductions,
        SuperannuationContribution,
        Tax
    }
}
