// Stand-in for DevExpress Utils: written on plain WinForms controls.
using System;

namespace DevExpress.Utils
{
    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public SuperToolTip SuperTip { get; set; }

        public ToolTipType ToolTipType { get; set; }
    }
}
