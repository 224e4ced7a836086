// Stand-in for DevExpress Data: written on plain WinForms controls.
namespace DevExpress.Data
{
    public enum ColumnSortOrder
    {
        None,
        Ascending,
        Descending
    }
}
