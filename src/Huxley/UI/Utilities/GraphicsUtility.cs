/*
 * Drawing helpers for WinForms: one checks whether a control's horizontal DPI is 120, the other
 * builds a rounded-rectangle path, then fills and outlines it with anti-aliasing.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace VALNEVIK.Huxley.UI.Utilities
{
    public static class GraphicsUtility
    {
        /// <summary>
        /// True when the control is shown at 120 dpi (125% scaling).
        /// </summary>
        public static bool Is125PercentDisplay(Control control)
        {
            // The Graphics from CreateGraphics is disposed by the using block; only its DpiX is
            // read.
            using (var graphics = control.CreateGraphics())
            {
                return Math.Abs(graphics.DpiX - 120f) < 0.5f;
            }
        }

        /// <summary>
        /// Fills a rectangle with rounded corners of the given radius and draws its outline.
        /// </summary>
        public static void DrawRoundedRectangle(Graphics graphics, Rectangle bounds, int radius, Pen pen, Color fillColor)
        {
            // The diameter is twice the radius, capped by the shorter side and never below 1:
            // radius 10 in a 100×15 rectangle gives 15.
            var diameter = Math.Max(1, Math.Min(radius * 2, Math.Min(bounds.Width, bounds.Height)));
            using (var path = new GraphicsPath())
            using (var brush = new SolidBrush(fillColor))
            {
                // Corner arcs are added clockwise from the top-left (start angles 180°, 270°, 0°
                // and 90°, each sweeping 90°), and the path joins them with straight edges.
                path.AddArc(bounds.Left, bounds.Top, diameter, diameter, 180, 90);
                path.AddArc(bounds.Right - diameter, bounds.Top, diameter, diameter, 270, 90);
                path.AddArc(bounds.Right - diameter, bounds.Bottom - diameter, diameter, diameter, 0, 90);
                path.AddArc(bounds.Left, bounds.Bottom - diameter, diameter, diameter, 90, 90);
                path.CloseFigure();
                // The caller's smoothing mode is saved here and restored after drawing, so the
                // Graphics is left as it came.
                var mode = graphics.SmoothingMode;
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.FillPath(brush, path);
                graphics.DrawPath(pen, path);
                graphics.SmoothingMode = mode;
            }
        }
    }
}
