// Stand-in for DevExpress Utils: written on plain WinForms controls.
namespace DevExpress.Utils
{
    public enum ToolTipType
    {
        Default,
        SuperTip
    }
}
