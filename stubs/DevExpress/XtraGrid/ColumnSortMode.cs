// Stand-in for DevExpress XtraGrid: written on plain WinForms controls.
namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode
    {
        Default,
        Custom
    }
}
