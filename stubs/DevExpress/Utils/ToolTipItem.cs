// Stand-in for DevExpress Utils: written on plain WinForms controls.
namespace DevExpress.Utils
{
    /// <summary>One text part (title or contents) of a super tooltip.</summary>
    public class ToolTipItem
    {
        public string Text { get; set; } = string.Empty;
    }
}
