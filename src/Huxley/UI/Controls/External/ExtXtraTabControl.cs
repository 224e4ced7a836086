/*
 * A tab control exposing SelectedTabPageIndexSafe, which simply passes through to the selected tab
 * page index.
 */
using DevExpress.XtraTab;

namespace VALNEVIK.Huxley.UI.Controls.External
{
    public class ExtXtraTabControl : XtraTabControl
    {
        public int SelectedTabPageIndexSafe
        {
            get { return SelectedTabPageIndex; }
            set { SelectedTabPageIndex = value; }
        }
    }
}
