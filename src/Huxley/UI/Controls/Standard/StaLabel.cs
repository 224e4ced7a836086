using System;
using System.Windows.Forms;

namespace VALNEVIK.Huxley.UI.Controls.Standard
{
    public class StaLabel : Label
    {
        public string BindingControlSource { get; set; }

        public string HoverHelpControlTag { get; set; }

        /// <summary>
        /// Mono lays out only whole lines, and its substitute font's line is taller than the 13 px the designers
        /// give a one-line label, so such a label would show nothing: keep room for one whole line.
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, width, Math.Max(height, Font.Height + 1), specified);
        }
    }
}
