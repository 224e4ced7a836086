/*
 * Superannuation template field, together with the payroll categories related to it.
 */
using System.Collections.Generic;

namespace VALNEVIK.Huxley.API.Entities.PayrollAU
{
    public interface ISuperannuationPaymentSummaryField : IReportablePaymentSummaryField
    {
        IList<ISuperannuationPaymentSummaryFieldPayrollCategoryRef> RelatedPayrollCategories { get; }
    }
}
