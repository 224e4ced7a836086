// Stand-in for DevExpress XtraGrid: written on plain WinForms controls.
using System;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);

    /// <summary>What happens to a row that failed ValidateRow: DisplayError (message, focus stays), NoAction (focus stays), Ignore (focus moves on) or ThrowException.</summary>
    public class InvalidRowExceptionEventArgs : EventArgs
    {
        public InvalidRowExceptionEventArgs(string errorText)
        {
            ErrorText = errorText;
        }

        public string ErrorText { get; set; }

        public string WindowCaption { get; set; } = "Error";

        public ExceptionMode ExceptionMode { get; set; } = ExceptionMode.DisplayError;
    }
}
