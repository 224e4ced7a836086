using System.Collections.Generic;

namespace VALNEVIK.Huxley.UI.API.Base
{
    /// <summary>
    /// A facade whose properties are checked against its UI business rules.
    /// </summary>
    public interface IUIValidatable
    {
        /// <summary>
        /// Checks every property that has rules and returns the failures.
        /// </summary>
        IEnumerable<IUIValidationResult> Validate();

        /// <summary>
        /// Checks one property and returns its failures; a property without rules gives none.
        /// </summary>
        IEnumerable<IUIValidationResult> Validate(string propertyName);
    }
}
