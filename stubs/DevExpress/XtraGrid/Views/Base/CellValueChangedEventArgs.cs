// Stand-in for DevExpress XtraGrid: written on plain WinForms controls.
using System;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(GridColumn column)
        {
            Column = column;
        }

        public GridColumn Column { get; }
    }
}
