using VALNEVIK.Huxley.API.Core.Validation;
using VALNEVIK.Huxley.UI.API.Enums;

namespace VALNEVIK.Huxley.UI.API.Base
{
    /// <summary>
    /// A failed UI check: on which object and property, how severe, and the text to show.
    /// </summary>
    public interface IUIValidationResult
    {
        object UIObject { get; }

        string PropertyName { get; }

        Severity Severity { get; }

        UIValidationCode PrimaryCode { get; }

        /// <summary>
        /// The code of the business rule or server check behind the result; 0 when there is none.
        /// </summary>
        int SecondaryCode { get; }

        string GetLocalisedText(IUIProductProfile productProfile);
    }
}
