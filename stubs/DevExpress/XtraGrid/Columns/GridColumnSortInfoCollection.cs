// Stand-in for DevExpress XtraGrid: written on plain WinForms controls.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumnSortInfoCollection : NotifyingCollection<GridColumnSortInfo>
    {
    }
}
