using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using VALNEVIK.ARLive.UI.PaymentSummaries.Controllers;
using VALNEVIK.ARLive.UI.PaymentSummaries.Forms;
using Xunit;

namespace ARLive.Tests
{
    public class LodgementTests
    {
        private static PaymentSummaryController Controller(Form form) => StartTests.Wizard(form).Controller;

        private static void Next(Form form) => Ui.Click(form, "btnWizardNext");

        /// <summary>
        /// From the introduction to the review page with the contact named, then ticks only the
        /// employees named and moves on.
        /// </summary>
        private static Action<Form> ToReviewAndTick(params string[] employees)
        {
            return form =>
            {
                Next(form);
                StartTests.Wizard(form).CurrentPage.Find<TextEdit>("txtContactName").Text = "Ruth Ellery";
                for (var i = 0; i < 4; i++) Next(form);
                Assert.IsType<PaymentSummaryReview>(StartTests.Wizard(form).CurrentPage);
                foreach (var summary in Controller(form).EmployeePaymentSummaries)
                    summary.Checked = employees.Any(e => summary.EmployeeFullName.StartsWith(e));
                Next(form);
            };
        }

        [Fact]
        public void Explore()
        {
            using (var app = TestApp.Open())
            {
                app.RunAssistant(ToReviewAndTick("Kowalski"), form =>
                {
                    Assert.IsType<PaymentSummaryVerify>(StartTests.Wizard(form).CurrentPage);
                    Next(form);
                    Ui.Click(form, "btnCreateEMPDUPEFile");
                }, dialog =>
                {
                    Dump(dialog, "");
                    dialog.Close();
                });
            }
        }

        private static void Dump(Control c, string indent)
        {
            Console.WriteLine(indent + c.GetType().FullName + " '" + c.Name + "' '" + c.Text + "' " + c.Visible);
            foreach (Control child in c.Controls) Dump(child, indent + "  ");
        }
    }
}
