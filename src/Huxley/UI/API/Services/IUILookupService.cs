using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.UI.API.Services
{
    /// <summary>
    /// Rows of lookup data (cards, addresses, payroll details, payroll categories) for the UI context's cache.
    /// </summary>
    public interface IUILookupService
    {
        /// <summary>
        /// All rows of type T; null when the service has no lookup of that type.
        /// </summary>
        IEnumerable<T> GetLookupData<T>() where T : class, ILookupKey;
    }
}
