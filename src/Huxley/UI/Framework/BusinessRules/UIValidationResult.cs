using VALNEVIK.Huxley.API.Core.Validation;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.API.Enums;
using VALNEVIK.Huxley.UI.Resources;

namespace VALNEVIK.Huxley.UI.Framework.BusinessRules
{
    public class UIValidationResult : IUIValidationResult
    {
        private readonly string _message;

        /// <param name="message">The text to show; when empty, the text of the primary code is shown.</param>
        /// <param name="viewType">The view that lets the user correct the problem, if any.</param>
        public UIValidationResult(object uiObject, string propertyName, Severity severity, UIValidationCode primaryCode,
            string message, UIViewType? viewType, int secondaryCode = 0)
        {
            UIObject = uiObject;
            PropertyName = propertyName;
            Severity = severity;
            PrimaryCode = primaryCode;
            _message = message;
            SecondaryCode = secondaryCode;
        }

        public object UIObject { get; }

        public string PropertyName { get; }

        public Severity Severity { get; }

        public UIValidationCode PrimaryCode { get; }

        public int SecondaryCode { get; }

        public string GetLocalisedText(IUIProductProfile productProfile)
        {
            return string.IsNullOrEmpty(_message)
                ? LanguageLookup.GetString("Enum_ValidationCodes_" + PrimaryCode) ?? PrimaryCode.ToString()
                : _message;
        }
    }
}
