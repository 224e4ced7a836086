// Stand-in for DevExpress XtraGrid: written on plain WinForms controls.
using System;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

    /// <summary>Asks for the order of two rows in a column whose SortMode is Custom; unhandled pairs compare by value.</summary>
    public class CustomColumnSortEventArgs : EventArgs
    {
        public CustomColumnSortEventArgs(GridColumn column, object rowObject1, object rowObject2)
        {
            Column = column;
            RowObject1 = rowObject1;
            RowObject2 = rowObject2;
        }

        public GridColumn Column { get; }

        public object RowObject1 { get; }

        public object RowObject2 { get; }

        public int Result { get; set; }

        public bool Handled { get; set; }
    }
}
