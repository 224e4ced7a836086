// Stand-in for DevExpress XtraEditors: written on plain WinForms controls.
namespace DevExpress.XtraEditors
{
    public enum ImageLocation
    {
        Default,
        TopCenter,
        MiddleLeft,
        MiddleCenter
    }
}
