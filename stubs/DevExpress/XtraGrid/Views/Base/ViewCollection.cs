// Stand-in for DevExpress XtraGrid: written on plain WinForms controls.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Base
{
    public class ViewCollection : NotifyingCollection<BaseView>
    {
    }
}
