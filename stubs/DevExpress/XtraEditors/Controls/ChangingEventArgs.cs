// Stand-in for DevExpress XtraEditors: written on plain WinForms controls.
using System.ComponentModel;

namespace DevExpress.XtraEditors.Controls
{
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    /// <summary>Raised before an editor takes a new value; Cancel keeps the value it had.</summary>
    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object newValue)
        {
            NewValue = newValue;
        }

        public object NewValue { get; }
    }
}
