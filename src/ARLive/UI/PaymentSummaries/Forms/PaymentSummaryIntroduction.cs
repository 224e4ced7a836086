/*
 * Shows the opening page of a payment summary wizard. At 125% display scaling, it moves the link
 * and video thumbnail to sit just after their text lines. It also paints a rounded light-grey
 * panel behind the info icon, refresher text and thumbnail. Clicking the thumbnail or the link
 * opens the same help page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VALNEVIK.ARLive.UI.PaymentSummaries.Controllers;
using VALNEVIK.Huxley.UI.Forms.BaseForms;
using VALNEVIK.Huxley.UI.Utilities;

namespace VALNEVIK.ARLive.UI.PaymentSummaries.Forms
{
    public partial class PaymentSummaryIntroduction : BaseViewWizardPage
    {
        public PaymentSummaryIntroduction()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The cast throws InvalidCastException if the page is hosted with a different controller
        /// type.
        /// </summary>
        public new PaymentSummaryController Controller => (PaymentSummaryController)base.Controller;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // At 125% the labels grow, so the link and thumbnail follow the labels' right edges
            // instead of the designer positions.
            if (GraphicsUtility.Is125PercentDisplay(this))
            {
                linkLearnMore.Left = lblRefresherLine2.Right;
                pictVideo.Left = lblRefresherLine1.Right + 5;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            var innerFillColor = Color.FromArgb(255, 242, 242, 242);
            using (var borderPen = new Pen(innerFillColor, 5))
            {
                // The panel reaches 20 px beyond pictInfo's top-left corner and pictVideo's
                // bottom-right corner. With designer values this gives x=31, y=211,
                // width=297+136+20-31=422 and height=270+80+20-211=159.
                int x = pictInfo.Left - 20;
                int y = pictInfo.Top - 20;
                int width = pictVideo.Left + pictVideo.Width + 20 - x;
                int height = pictVideo.Top + pictVideo.Height + 20 - y;
                var rect = new Rectangle(new Point(x, y), new Size(width, height));
                GraphicsUtility.DrawRoundedRectangle(e.Graphics, rect, 15, borderPen, innerFillColor);
            }
        }

        private void pictVideo_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, @"http://help.example/wiki/x/voBW");
        }

        private void linkLearnMore_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, @"http://help.example/wiki/x/voBW");
        }
    }
}
