using System.Windows.Forms;

namespace VALNEVIK.Huxley.UI.Controls.Standard
{
    public class StaLabel : Label
    {
        public string BindingControlSource { get; set; }

        public string HoverHelpControlTag { get; set; }
    }
}
