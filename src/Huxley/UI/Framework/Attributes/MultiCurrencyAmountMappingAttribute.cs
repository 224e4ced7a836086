using System;

namespace VALNEVIK.Huxley.UI.Framework.Attributes
{
    /// <summary>
    /// Marks a facade amount as the mirror of an amount property of a line type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class MultiCurrencyAmountMappingAttribute : Attribute
    {
        public MultiCurrencyAmountMappingAttribute(Type lineType, string propertyName)
        {
            LineType = lineType;
            PropertyName = propertyName;
        }

        public Type LineType { get; }

        public string PropertyName { get; }
    }
}
