// Stand-in for DevExpress XtraEditors: written on plain WinForms controls.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>Shows an error icon with its text beside a control, through a WinForms ErrorProvider.</summary>
    public class DXErrorProvider : ErrorProvider
    {
    }
}
