// Stand-in for DevExpress XtraGrid: written on plain WinForms controls.
namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;

        public bool AllowFilter { get; set; } = true;

        public bool AllowQuickHideColumns { get; set; } = true;

        /// <summary>Clicking a column header sorts by that column.</summary>
        public bool AllowSort { get; set; } = true;
    }
}
