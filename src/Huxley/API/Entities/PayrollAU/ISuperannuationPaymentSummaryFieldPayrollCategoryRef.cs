/*
 * Payroll category reference whose category type is given as a superannuation field enum.
 */
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.ValueObjects;

namespace VALNEVIK.Huxley.API.Entities.PayrollAU
{
    public interface ISuperannuationPaymentSummaryFieldPayrollCategoryRef : IPayrollCategoryRef
    {
        SuperannuationPaymentSummaryFieldPayrollCategoryType PayrollCategoryTypeEnum { get; set; }
    }
}
