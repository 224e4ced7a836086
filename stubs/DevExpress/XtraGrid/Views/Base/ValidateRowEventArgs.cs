// Stand-in for DevExpress XtraGrid: written on plain WinForms controls.
using System;

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);

    /// <summary>
    /// No Row property here; DevExpress also passes the row object being validated.
    /// </summary>
    public class ValidateRowEventArgs : EventArgs
    {
        public ValidateRowEventArgs(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }

        public bool Valid { get; set; } = true;

        public string ErrorText { get; set; } = string.Empty;
    }
}
