// Stand-in for DevExpress XtraGrid: written on plain WinForms controls.
using System;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    /// <summary>Raised before a cell is drawn; the colours and font set on Appearance, and the DisplayText, are used for it.</summary>
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance, string displayText)
        {
            RowHandle = rowHandle;
            Column = column;
            Appearance = appearance;
            DisplayText = displayText;
        }

        public int RowHandle { get; }

        public GridColumn Column { get; }

        public AppearanceObject Appearance { get; }

        public string DisplayText { get; set; }
    }
}
