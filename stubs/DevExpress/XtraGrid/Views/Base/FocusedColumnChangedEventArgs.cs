// Stand-in for DevExpress XtraGrid: written on plain WinForms controls.
using System;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Only the new column is carried; DevExpress's arguments also give PrevFocusedColumn.
        /// </summary>
        public FocusedColumnChangedEventArgs(GridColumn focusedColumn)
        {
            FocusedColumn = focusedColumn;
        }

        public GridColumn FocusedColumn { get; }
    }
}
