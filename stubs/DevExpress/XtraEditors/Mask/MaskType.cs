// Stand-in for DevExpress XtraEditors: written on plain WinForms controls.
namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType
    {
        None,
        RegEx
    }
}
