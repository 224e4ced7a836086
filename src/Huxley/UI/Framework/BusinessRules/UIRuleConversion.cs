using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using VALNEVIK.Huxley.API.Core.Validation;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.Model.Facades.Base;

namespace VALNEVIK.Huxley.UI.Framework.BusinessRules
{
    public static class UIRuleConversion
    {
        /// <summary>
        /// Attaches each business rule to the facade property that stands for the rule's entity
        /// property: the one mapped to it by BusinessEntityPropertyMapping, else the one of the
        /// same name. Rules with no such property are dropped.
        /// </summary>
        public static IEnumerable<IUIBusinessRuleDescriptor> ConvertBusRulesToUIRules(Type uiObjectType,
            IEnumerable<IBusinessRuleDescriptor> businessRules)
        {
            var uiRules = new List<IUIBusinessRuleDescriptor>();
            if (businessRules == null)
            {
                return uiRules;
            }

            var properties = uiObjectType.GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (var rule in businessRules)
            {
                var property =
                    properties.FirstOrDefault(p => p.GetCustomAttributes(typeof(BusinessEntityPropertyMappingAttribute), true)
                        .Cast<BusinessEntityPropertyMappingAttribute>()
                        .Any(a => a.BusinessEntityPropertyName == rule.PropertyName))
                    ?? properties.FirstOrDefault(p => p.Name == rule.PropertyName);
                if (property != null)
                {
                    uiRules.Add(new UIBusinessRuleDescriptor(uiObjectType, property.Name, rule));
                }
            }

            return uiRules;
        }
    }
}
