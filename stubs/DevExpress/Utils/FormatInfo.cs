// Stand-in for DevExpress Utils: written on plain WinForms controls.
using System;

namespace DevExpress.Utils
{
    /// <summary>How a value is turned into display text.</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }

        public string FormatString { get; set; } = string.Empty;

        public string GetDisplayText(object value)
        {
            if (value == null)
                return string.Empty;
            var formattable = value as IFormattable;
            if (FormatType != FormatType.None && formattable != null && !string.IsNullOrEmpty(FormatString))
                return formattable.ToString(FormatString, null);
            return value.ToString();
        }
    }
}
