// Stand-in for DevExpress Utils: written on plain WinForms controls.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>Shows hints over the controls it serves, through a WinForms ToolTip, until the mouse leaves them.</summary>
    public class ToolTipController : Component
    {
        private readonly ToolTip _toolTip = new ToolTip();
        private readonly List<Control> _controls = new List<Control>();
        private Control _shownOn;

        public ToolTipController()
        {
        }

        public ToolTipController(IContainer container) : this()
        {
            container?.Add(this);
        }

        public bool ShowBeak { get; set; }

        public ToolTipType ToolTipType { get; set; }

        public void SetToolTip(Control control, string text)
        {
            Attach(control);
            _toolTip.SetToolTip(control, text);
        }

        internal void Attach(Control control)
        {
            if (_controls.Contains(control))
                return;
            _controls.Add(control);
            control.MouseLeave += (s, e) => HideHint();
        }

        public void ShowHint(ToolTipControllerShowEventArgs args)
        {
            HideHint();
            var tip = args.SuperTip;
            if (tip == null || tip.Contents.Length == 0 && tip.Title.Length == 0)
                return;
            // Shows nothing unless the cursor is over a control that went through SetToolTip;
            // DevExpress shows the hint at the cursor position whether or not a control is
            // registered.
            var control = _controls.Find(c => c.IsHandleCreated && c.Visible && c.RectangleToScreen(c.ClientRectangle).Contains(Cursor.Position));
            if (control == null)
                return;
            _toolTip.ToolTipTitle = tip.Title;
            var point = control.PointToClient(Cursor.Position);
            _toolTip.Show(tip.Contents.Length == 0 ? " " : tip.Contents, control, new Point(point.X + 12, point.Y + 18));
            _shownOn = control;
        }

        public void HideHint()
        {
            if (_shownOn != null && !_shownOn.IsDisposed)
                _toolTip.Hide(_shownOn);
            _shownOn = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
