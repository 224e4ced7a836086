// Stand-in for DevExpress XtraGrid: written on plain WinForms controls.
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>What lies under a point of the grid.</summary>
    public class GridHitInfo
    {
        /// <summary>True over a row (a data row or a group row).</summary>
        public bool InRow { get; internal set; }

        /// <summary>True over a cell of a data row.</summary>
        public bool InRowCell { get; internal set; }

        public int RowHandle { get; internal set; }

        public GridColumn Column { get; internal set; }
    }
}
