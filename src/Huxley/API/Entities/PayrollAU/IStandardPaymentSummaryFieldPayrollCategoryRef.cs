/*
 * Payroll category reference whose category type is given as a standard field enum.
 */
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.ValueObjects;

namespace VALNEVIK.Huxley.API.Entities.PayrollAU
{
    public interface IStandardPaymentSummaryFieldPayrollCategoryRef : IPayrollCategoryRef
    {
        StandardPaymentSummaryFieldPayrollCategoryType PayrollCategoryTypeEnum { get; set; }
    }
}
