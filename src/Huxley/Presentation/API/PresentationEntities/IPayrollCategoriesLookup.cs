/*
 * A cached lookup row of a payroll category, giving its description and PayrollCategoryType.
 */
using VALNEVIK.Huxley.API.Entities.PayrollAU;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    public interface IPayrollCategoriesLookup : ILookupKey
    {
        string Description { get; }
        PayrollCategoryType Type { get; }
    }
}
