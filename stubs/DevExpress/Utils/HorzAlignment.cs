// Stand-in for DevExpress Utils: written on plain WinForms controls.
namespace DevExpress.Utils
{
    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }
}
