// Stand-in for DevExpress XtraGrid: written on plain WinForms controls.
namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsBehavior
    {
        public bool AutoExpandAllGroups { get; set; }

        /// <summary>Tab on the last cell moves the focus to the next control.</summary>
        public bool FocusLeaveOnTab { get; set; }
    }
}
