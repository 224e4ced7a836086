/*
 * Supplies the superannuation payroll category summaries, like those the linking container holds
 * in SuperannuationPayrollCategories.
 */
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Presentation.PresentationEntities;

namespace VALNEVIK.Huxley.Presentation.API
{
    public interface IPresentationPayrollService
    {
        IEnumerable<ISuperannuationPayrollCategorySummary> GetSuperannuationPayrollCategorySummary();
    }
}
