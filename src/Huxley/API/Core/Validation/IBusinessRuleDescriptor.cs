using System.Collections.Generic;

namespace VALNEVIK.Huxley.API.Core.Validation
{
    /// <summary>
    /// A rule on one property, as data: RuleName is the rule kind (e.g. "CommonBusinessRules.Required",
    /// "CommonBusinessRules.StringMaxLength" with parameter "Length"), Message the text shown when it fails.
    /// </summary>
    public interface IBusinessRuleDescriptor
    {
        string PropertyName { get; }
        string RuleName { get; }
        string Message { get; }
        IList<RuleParameter> Parameters { get; }
    }
}
