/*
 * Settable form of IBusinessRuleDescriptor; the constructor starts Parameters as an empty list, so
 * it is not null unless set to null.
 */
using System.Collections.Generic;

namespace VALNEVIK.Huxley.API.Core.Validation
{
    public class BusinessRuleDescriptor : IBusinessRuleDescriptor
    {
        public BusinessRuleDescriptor()
        {
            Parameters = new List<RuleParameter>();
        }

        public string PropertyName { get; set; }
        public string RuleName { get; set; }
        public string Message { get; set; }
        public IList<RuleParameter> Parameters { get; set; }
    }
}
