/*
 * Checks one facade property value against one rule kind and, on failure, builds an error result.
 * Validate asks Passes, which turns the value into current-culture text and switches on RuleName;
 * on failure it pairs GetMessage's text with the secondary code from GetFailureCode. Parameters
 * are found by name, and a stored message, when present, wins over looked-up text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Mail;
using System.Text.RegularExpressions;
using VALNEVIK.Huxley.API.Core.Services;
using VALNEVIK.Huxley.API.Core.Validation;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.API.Enums;
using VALNEVIK.Huxley.UI.Resources;

namespace VALNEVIK.Huxley.UI.Framework.BusinessRules
{
    /// <summary>
    /// A business rule on a facade property that runs on the UI side. Rule kinds (RuleName) and
    /// their parameters: CommonBusinessRules.Required; .StringMaxLength (Length);
    /// .MinimumValue (Value); .MaximumValue (Value); .RegularExpression (Pattern); .Email;
    /// PayrollBusinessRules.TaxFileNumber. Unknown kinds never fail.
    /// </summary>
    public class UIBusinessRuleDescriptor : IUIBusinessRuleDescriptor
    {
        /// <summary>
        /// Set only by the constructor that takes a business rule; when non-empty it is shown
        /// verbatim.
        /// </summary>
        private readonly string _message;
        private readonly string _messageKey;
        private readonly IList<RuleParameter> _parameters;

        public UIBusinessRuleDescriptor(Type uiObjectType, string propertyName, string ruleName, string messageKey,
            IList<RuleParameter> parameters)
        {
            PropertyName = propertyName;
            RuleName = ruleName;
            _messageKey = messageKey;
            _parameters = parameters ?? new List<RuleParameter>();
        }

        /// <summary>
        /// The rule's name doubles as its message key, so CommonBusinessRules.Required is looked up
        /// as CommonBusinessRules_Required.
        /// </summary>
        public UIBusinessRuleDescriptor(Type uiObjectType, string propertyName, IBusinessRuleDescriptor businessRule)
            : this(uiObjectType, propertyName, businessRule.RuleName, businessRule.RuleName, businessRule.Parameters)
        {
            _message = businessRule.Message;
        }

        public string PropertyName { get; }

        public string RuleName { get; }

        public IUIValidationResult Validate(object uiObject, object value)
        {
            if (Passes(value))
            {
                return null;
            }

            return new UIValidationResult(uiObject, PropertyName, Severity.Error, UIValidationCode.None, GetMessage(), null, GetFailureCode());
        }

        private int GetFailureCode()
        {
            // Codes exist for StringMaxLength and the range-like rules; every other kind, Required
            // included, reports 0.
            switch (RuleName)
            {
                case "CommonBusinessRules.StringMaxLength":
                    return ValidationServices.MaxLength;
                case "CommonBusinessRules.MinimumValue":
                case "CommonBusinessRules.MaximumValue":
                case "CommonBusinessRules.RegularExpression":
                    return ValidationServices.RangeCompareFailed;
                default:
                    return 0;
            }
        }

        private bool Passes(object value)
        {
            var text = value == null ? null : Convert.ToString(value, CultureInfo.CurrentCulture);
            switch (RuleName)
            {
                // Only Required fails on a null value; the other kinds pass null, and
                // RegularExpression, Email and TaxFileNumber also pass empty text.
                case "CommonBusinessRules.Required":
                    return !string.IsNullOrWhiteSpace(text);
                case "CommonBusinessRules.StringMaxLength":
                    // Length must be present as an invariant-culture integer, otherwise int.Parse
                    // throws; with Length 10, 'abc' passes and an 11-character text fails.
                    return text == null || text.Length <= int.Parse(GetParameter("Length"), CultureInfo.InvariantCulture);
                case "CommonBusinessRules.MinimumValue":
                    // The value converts with the current culture but the bound parses
                    // invariantly; with Value "0.5", 0.25 fails and 0.5 passes, the bound being
                    // inclusive.
                    return value == null || Convert.ToDecimal(value) >= decimal.Parse(GetParameter("Value"), CultureInfo.InvariantCulture);
                case "CommonBusinessRules.MaximumValue":
                    return value == null || Convert.ToDecimal(value) <= decimal.Parse(GetParameter("Value"), CultureInfo.InvariantCulture);
                case "CommonBusinessRules.RegularExpression":
                    return string.IsNullOrEmpty(text) || Regex.IsMatch(text, GetParameter("Pattern"));
                case "CommonBusinessRules.Email":
                    return string.IsNullOrEmpty(text) || IsEmailAddress(text);
                case "PayrollBusinessRules.TaxFileNumber":
                    return string.IsNullOrEmpty(text) || IsTaxFileNumber(text);
                default:
                    return true;
            }
        }

        private static bool IsEmailAddress(string text)
        {
            try
            {
                return new MailAddress(text).Address == text.Trim();
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// Eight or nine digits whose weighted sum divides by 11.
        /// </summary>
        private static bool IsTaxFileNumber(string text)
        {
            // Spaces are dropped first, so '123 456 782' counts as nine digits.
            var digits = text.Where(c => c != ' ').ToArray();
            if (digits.Length < 8 || digits.Length > 9 || !digits.All(char.IsDigit))
            {
                return false;
            }

            var weights = digits.Length == 9 ? new[] { 1, 4, 3, 7, 5, 8, 6, 9, 10 } : new[] { 10, 7, 8, 4, 6, 3, 5, 1 };
            // For 123456782 the weighted sum is 1+8+9+28+25+48+42+72+20 = 253 = 11·23, so it
            // passes.
            return digits.Select((c, i) => (c - '0') * weights[i]).Sum() % 11 == 0;
        }

        private string GetParameter(string name)
        {
            // The first parameter of that name wins; a missing one gives null.
            var parameter = _parameters.FirstOrDefault(p => p.Name == name);
            return parameter == null ? null : parameter.Value;
        }

        private string GetMessage()
        {
            if (!string.IsNullOrEmpty(_message))
            {
                return _message;
            }

            // The format gets the spaced property name as {0} and the first parameter's value as
            // {1}; PropertyName FirstName with Length 20 gives 'First Name' and '20'.
            var format = LanguageLookup.GetString((_messageKey ?? string.Empty).Replace('.', '_'));
            var displayName = Regex.Replace(PropertyName, "(?<=[a-z])(?=[A-Z])", " ");
            var parameterValue = _parameters.Select(p => p.Value).FirstOrDefault();
            // Without a looked-up format the message is just the spaced name.
            return format == null ? displayName : string.Format(format, displayName, parameterValue);
        }
    }
}
