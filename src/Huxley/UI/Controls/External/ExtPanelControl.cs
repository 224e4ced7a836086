/*
 * A panel carrying two colour palette settings, plain and gradient, for other code to apply.
 */
using DevExpress.XtraEditors;
using VALNEVIK.Huxley.UI.API.Enums;

namespace VALNEVIK.Huxley.UI.Controls.External
{
    public class ExtPanelControl : PanelControl
    {
        public ColourPaletteList ColourPalette { get; set; }

        public ColourPaletteList GradientColourPalette { get; set; }
    }
}
