// Stand-in for DevExpress XtraGrid: written on plain WinForms controls.
namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; } = true;
    }
}
