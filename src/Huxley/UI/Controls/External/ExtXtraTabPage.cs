/*
 * A tab page type that adds no members to XtraTabPage.
 */
using DevExpress.XtraTab;

namespace VALNEVIK.Huxley.UI.Controls.External
{
    public class ExtXtraTabPage : XtraTabPage
    {
    }
}
