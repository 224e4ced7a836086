using System;

namespace VALNEVIK.Huxley.UI.Model.Facades.Base
{
    /// <summary>
    /// Names the business entity property a facade property stands for, so that the business
    /// rules of that entity property apply to the facade property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class BusinessEntityPropertyMappingAttribute : Attribute
    {
        public BusinessEntityPropertyMappingAttribute(string businessEntityPropertyName)
        {
            BusinessEntityPropertyName = businessEntityPropertyName;
        }

        public string BusinessEntityPropertyName { get; }
    }
}
