// Stand-in for DevExpress Utils: written on plain WinForms controls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>Colours, font and text options of a control or grid element; Changed lets the owner apply them.</summary>
    public class AppearanceObject
    {
        private Color _backColor = Color.Empty;
        private Font _font;

        public event EventHandler Changed;

        public Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; OnChanged(); }
        }

        public Font Font
        {
            get { return _font; }
            set { _font = value; OnChanged(); }
        }

        public Color BorderColor { get; set; }

        public AppearanceOptions Options { get; } = new AppearanceOptions();

        public TextOptions TextOptions { get; } = new TextOptions();

        /// <summary>Gives the control the colours and font that are set here.</summary>
        internal void ApplyTo(Control control)
        {
            if (!BackColor.IsEmpty)
                control.BackColor = BackColor;
            if (Font != null)
                control.Font = Font;
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
