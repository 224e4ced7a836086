/*
 * Standard template field, together with the payroll categories related to it.
 */
using System.Collections.Generic;

namespace VALNEVIK.Huxley.API.Entities.PayrollAU
{
    public interface IStandardPaymentSummaryField : IReportablePaymentSummaryField
    {
        IList<IStandardPaymentSummaryFieldPayrollCategoryRef> RelatedPayrollCategories { get; }
    }
}
