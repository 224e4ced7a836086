// Stand-in for DevExpress XtraTab: written on plain WinForms controls.
using System;

namespace DevExpress.XtraTab
{
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangedEventArgs : EventArgs
    {
    }
}
