// Part of the company file server stand-in (stands in for the server that holds company files).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Mail;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Core.Validation;

namespace VALNEVIK.StandIns.CompanyFileServer
{
    /// <summary>
    /// The server's own check of the business rules it hands out, run before it saves.
    /// </summary>
    internal static class RuleCheck
    {
        public const int RuleBrokenCode = 2001;
        public const int PaymentDateOutsidePayrollYearCode = 2002;

        public static IEnumerable<IValidationResult> Check(object target, IEnumerable<IBusinessRuleDescriptor> rules)
        {
            if (target == null)
            {
                yield break;
            }
            foreach (var rule in rules)
            {
                var value = target.GetType().GetProperty(rule.PropertyName)?.GetValue(target);
                if (!Passes(rule, value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture)))
                {
                    var code = rule.RuleName == "CommonBusinessRules.Email" ? ExceptionCodes.InvalidPersonalEmail : RuleBrokenCode;
                    yield return new ValidationResult(code, rule.PropertyName, Severity.Error, rule.Message);
                }
            }
        }

        public static void ThrowIfAny(IEnumerable<IValidationResult> results)
        {
            var list = results.ToList();
            if (list.Any())
            {
                throw new HuxleyValidationException(list);
            }
        }

        private static bool Passes(IBusinessRuleDescriptor rule, string text)
        {
            var parameter = rule.Parameters.Select(p => p.Value).FirstOrDefault();
            switch (rule.RuleName)
            {
                case "CommonBusinessRules.Required":
                    return !string.IsNullOrWhiteSpace(text);
                case "CommonBusinessRules.StringMaxLength":
                    return text == null || text.Length <= int.Parse(parameter, CultureInfo.InvariantCulture);
                case "CommonBusinessRules.MinimumValue":
                    return text == null || decimal.Parse(text, CultureInfo.InvariantCulture) >= decimal.Parse(parameter, CultureInfo.InvariantCulture);
                case "CommonBusinessRules.MaximumValue":
                    return text == null || decimal.Parse(text, CultureInfo.InvariantCulture) <= decimal.Parse(parameter, CultureInfo.InvariantCulture);
                case "CommonBusinessRules.Email":
                    return string.IsNullOrWhiteSpace(text) || IsEmailAddress(text);
                case "PayrollBusinessRules.TaxFileNumber":
                    return string.IsNullOrWhiteSpace(text) || IsTaxFileNumber(text.Replace(" ", string.Empty));
                default:
                    return true;
            }
        }

        private static bool IsEmailAddress(string text)
        {
            try
            {
                return new MailAddress(text.Trim()).Address == text.Trim();
            }
            catch (FormatException)
            {
                return false;
            }
        }

        private static bool IsTaxFileNumber(string digits)
        {
            var weights = digits.Length == 9 ? new[] { 1, 4, 3, 7, 5, 8, 6, 9, 10 } : new[] { 10, 7, 8, 4, 6, 3, 5, 1 };
            return (digits.Length == 8 || digits.Length == 9) && digits.All(char.IsDigit)
                && digits.Select((c, i) => (c - '0') * weights[i]).Sum() % 11 == 0;
        }
    }
}
