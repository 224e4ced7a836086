// Stand-in for DevExpress XtraEditors: written on plain WinForms controls.
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public class ComboBoxItemCollection : NotifyingCollection<object>
    {
    }
}
