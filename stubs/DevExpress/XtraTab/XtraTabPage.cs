// Stand-in for DevExpress XtraTab: written on plain WinForms controls.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    /// <summary>A page of an XtraTabControl; its Text is the header caption.</summary>
    public class XtraTabPage : Panel
    {
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Parent?.Invalidate();
        }
    }
}
