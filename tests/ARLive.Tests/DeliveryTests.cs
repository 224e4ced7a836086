/*
 * Covers what happens after the review: printing, emailing and saving as PDF, each checked through
 * files on disk and the count message TestApp records last. Review walks from the introduction to
 * the review page and ticks every employee except one. FromReview builds the list of callbacks
 * that RunAssistant hands, in order, to each form that opens after a review button is pressed,
 * including the ETP record that has to be completed first. Printed PDFs are read back as text and
 * payee names are pulled out with a regex, and mails are read from the Outbox folder by header.
 * The last tests call SummaryCounter and PaymentSummaryNameGenerator directly, without any form.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using VALNEVIK.ARLive.UI.PaymentSummaries.Controllers;
using VALNEVIK.ARLive.UI.PaymentSummaries.Helpers;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.Controls.External;
using VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries;
using VALNEVIK.Huxley.UI.Resources;
using Xunit;

namespace ARLive.Tests
{
    public class DeliveryTests
    {
        private static void Next(Form form) => Ui.Click(form, "btnWizardNext");

        /// <summary>Introduction to review (naming the contact), everyone but Taylor (no tax file number) ticked.</summary>
        private static PaymentSummaryController Review(Form form)
        {
            // The introduction's Next reaches the company page, where the contact is named so that
            // the four presses after it can reach the review.
            Next(form);
            StartTests.Wizard(form).CurrentPage.Find<TextEdit>("txtContactName").Text = "Ruth Ellery";
            for (var i = 0; i < 4; i++) Next(form);
            var controller = StartTests.Wizard(form).Controller;
            // Only the summary whose name starts with the prefix below is left unticked, so every
            // output below covers the other four employees. Returning the controller lets callers
            // reach those summaries.
            foreach (var summary in controller.EmployeePaymentSummaries)
                summary.Checked = !summary.EmployeeFullName.StartsWith("Taylor");
            return controller;
        }

        /// <summary>The review's button first opens Brown's record (his ETP needs a benefit type); then prepare, the button again and the steps.</summary>
        private static Action<Form>[] FromReview(string button, Action<PaymentSummaryController> prepare, params Action<Form>[] then)
        {
            // The first callback reaches the review and presses the button, which opens the ETP
            // record. That record needs a benefit type before its OK is accepted, and index 0 is
            // refused there (see the benefit-type tests). Pressing the button again then opens the
            // dialog handled by the remaining steps.
            Action<Form> etpDetails = form =>
            {
                form.Find<ComboBoxEdit>("cmbBenefitType").SelectedIndex = 1;
                Ui.Click(form, "btnOk");
            };
            Action<Form> again = form =>
            {
                // Prepare may be null. It runs on the review's controller before the second press,
                // so its changes reach the forms that are produced.
                prepare?.Invoke(StartTests.Wizard(form).Controller);
                Ui.Click(form, button);
            };
            // The order matters because each callback handles the next form to open. For example,
            // FromReview("btnPrint", null, s) gives four callbacks: review and press, ETP record,
            // press again, then s on the print dialog.
            return new[] { form => { Review(form); Ui.Click(form, button); }, etpDetails, again }.Concat(then).ToArray();
        }

        /// <summary>
        /// Matches by name prefix. Single throws when no summary, or more than one, matches.
        /// </summary>
        private static UIEmployeePaymentSummary Summary(PaymentSummaryController controller, string name) => controller.EmployeePaymentSummaries.Single(s => s.EmployeeFullName.StartsWith(name));

        private static GridView View(Control form, string grid) => (GridView)form.Find<GridControl>(grid).MainView;

        /// <summary>
        /// Reads a column by row handle, so the values follow the view's current sort.
        /// </summary>
        private static string[] Rows(GridView view, string field) => Enumerable.Range(0, view.RowCount).Select(h => (string)view.GetRowCellValue(h, view.Columns[field])).ToArray();

        /// <summary>
        /// Reads the whole PDF as text so the regexes below can search its content streams.
        /// </summary>
        private static string Pdf(string path) => File.ReadAllText(path, Encoding.GetEncoding(28591));

        /// <summary>
        /// Captures the string written right after a "(Payee)" label, at x 200 on any line. For
        /// example, "(Payee) Tj\n1 0 0 1 200 640 Tm (Surname, Given)" gives "Surname, Given". A
        /// name containing ')' would not match.
        /// </summary>
        private static string[] Payees(string pdf) => Regex.Matches(pdf, @"\(Payee\) Tj\n1 0 0 1 200 \d+ Tm \(([^)]+)\)").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();

        [Fact]
        public void Print_PrintsTheFormsOfTheChosenEmployeesInTheirOrderAndCopies_AndShowsTheCounts()
        {
            using (var app = TestApp.Open())
            {
                app.RunAssistant(FromReview("btnPrint", null, form =>
                {
                    var view = View(form, "grdPrintPaymentSummary");
                    // Only ticked employees are listed, in ascending order of name.
                    Assert.Equal(new[] { "Brown, Daniel", "Kowalski, Peter", "Nguyen, Alice", "Smith, Jane" }, Rows(view, "EmployeeName"));
                    // The sort is switched to descending before a row is unticked. The row index
                    // is looked up again after the re-sort because row handles follow display
                    // order.
                    view.SortInfo.Clear();
                    view.SortInfo.Add(new GridColumnSortInfo(view.Columns["EmployeeName"], ColumnSortOrder.Descending));
                    view.SetRowCellValue(Array.IndexOf(Rows(view, "EmployeeName"), "Kowalski, Peter"), view.Columns["Checked"], false);
                    form.Find<SpinEdit>("numPrintCopies").Value = 2;
                    Ui.Click(form, "btnOk");
                }));
                var pdf = Pdf(Directory.GetFiles(Path.Combine(app.Folder, "Printer")).Single());
                // Two copies in descending order: three employees print twice each and the one
                // with an ETP prints four times, two forms times two copies. That second form also
                // accounts for the two ETP headings counted below.
                Assert.Equal("Smith, Jane|Smith, Jane|Nguyen, Alice|Nguyen, Alice|Brown, Daniel|Brown, Daniel|Brown, Daniel|Brown, Daniel", string.Join("|", Payees(pdf)));
                Assert.Equal(2, Regex.Matches(pdf, "EMPLOYMENT TERMINATION PAYMENT").Count);
                // The counts are per employee, not per copy: three individual summaries, one ETP,
                // and no labour hire because that employee was unticked.
                Assert.Contains("3 individual non-business payment summaries reported.\n1 employment termination payment summaries reported.\nNo labour hire", app.Messages.Last().Replace("\r", ""));
            }
        }

        /// <summary>
        /// The email settings are on the tab control's second page.
        /// </summary>
        private static void EmailTab(Form form) => form.Find<XtraTabControl>("tabCtrlPrintEmailPaymentSummaries").SelectedTabPageIndex = 1;

        /// <summary>
        /// Returns the first line of the mail starting with "Name: ", trimmed, or an empty string
        /// when there is none.
        /// </summary>
        private static string Header(string mail, string name) => Regex.Match(mail, "^" + name + ": (.*)$", RegexOptions.Multiline).Groups[1].Value.Trim();

        private static string[] Outbox(TestApp app) => Directory.GetFiles(Path.Combine(app.Folder, "Outbox")).Select(File.ReadAllText).ToArray();

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Email_SendsEachTickedEmployeeTheirFormsWithTheSavedDefaults_AndShowsTheCounts(bool smartEmail)
        {
            // The smart email flag comes from the company data. The email tab first shows the
            // first listed employee's address and the default subject. The toolbar button opens
            // the defaults dialog, whose new subject is applied to the open form and sent.
            using (var app = TestApp.Open(json => json["isSmartEmail"] = smartEmail))
            {
                app.RunAssistant(FromReview("btnPrint", null, form =>
                {
                    EmailTab(form);
                    Assert.Equal("dan.brown@example.com.au", form.Find<TextEdit>("txtEmail").Text);
                    Assert.Equal("Your payment summary", form.Find<TextEdit>("txtSubject").Text);
                    // The defaults button is a ToolStripItem, not a Control, so it is found among
                    // the items of every ToolStrip and clicked with PerformClick.
                    form.All<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).Single(i => i.Name == "tsbEmailDefaults").PerformClick();
                }, defaults =>
                {
                    defaults.Find<TextEdit>("txtOriginalSubject").Text = "Your 2017 payment summary";
                    Ui.Click(defaults, "btnOk");
                }, form =>
                {
                    Assert.Equal("Your 2017 payment summary", form.Find<TextEdit>("txtSubject").Text);
                    Ui.Click(form, "btnOk");
                }));
                Assert.Equal("Your 2017 payment summary", (string)app.Saved["preferences"]["defaultNewPaySummaryEmailSubject"]);
                // Each mail gives its To header and its count of "filename=", that is its
                // attachments, sorted. Only the employee with an ETP gets two.
                Assert.Equal("alice.nguyen@example.com.au 1|dan.brown@example.com.au 2|jane.smith@example.com.au 1|peter.kowalski@example.com.au 1",
                    string.Join("|", Outbox(app).Select(m => Header(m, "To") + " " + Regex.Matches(m, "filename=").Count).OrderBy(m => m)));
                Assert.All(Outbox(app), m => Assert.Equal("Your 2017 payment summary", Header(m, "Subject")));
                Assert.Contains((smartEmail ? "No" : "2") + " employment termination payment summaries.", app.Messages.Last());
            }
        }

        /// <summary>A send that fails (the outbox can't be made) shows the error and keeps the form open.</summary>
        [Fact]
        public void Email_ASendingError_KeepsTheFormOpen()
        {
            using (var app = TestApp.Open())
            {
                // A file already named Outbox occupies the path the sender needs for its outbox
                // folder, so sending fails.
                File.WriteAllText(Path.Combine(app.Folder, "Outbox"), "");
                app.RunAssistant(FromReview("btnPrint", null, form =>
                {
                    EmailTab(form);
                    Ui.Click(form, "btnOk");
                }, form =>
                {
                    // The tab control is still found in this second callback, which shows the form
                    // stayed open after the error. Cancel then closes it.
                    Assert.NotEmpty(form.Controls.Find("tabCtrlPrintEmailPaymentSummaries", true));
                    Ui.Click(form, "btnCancel");
                }));
                Assert.Contains("Outbox' already exists", app.Messages.Last());
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void SaveAsPdf_WritesTheFormsOfEachTickedEmployeeIntoTheChosenFolder_AndShowsTheCounts(bool original)
        {
            using (var app = TestApp.Open())
            {
                // The folder is stored in the session store before the assistant starts, and the
                // folder dialog's OK accepts it.
                var folder = Directory.CreateDirectory(Path.Combine(app.Folder, "Pdf")).FullName;
                VALNEVIK.ARLive.Program.CompanyFile.SessionStore.SetString(StoreKeys.PaymentSummary_Folder, folder);
                app.RunAssistant(FromReview("btnSave", controller =>
                {
                    // Prepare sets whether the submission is original and gives one employee an
                    // exempt fringe benefit amount, which produces that employee's FBT file.
                    controller.Context.IsOriginalSubmission = original;
                    Summary(controller, "Smith").ExemptFringeBenefitAmount = 500;
                }, folderDialog => folderDialog.All<Button>().Single(b => b.Text == "OK").PerformClick()));
                var prefix = original ? "PaymentSummary-" : "Amended-PaymentSummary-";
                // An ordinal sort puts "-ETP.pdf" before ".pdf" because '-' sorts before '.'.
                // Amended submissions add the "Amended-" prefix to every file name.
                Assert.Equal("BrownDaniel-2017-ETP BrownDaniel-2017 KowalskiPeter-2017-LH NguyenAlice-2017 SmithJane-2017-FBT SmithJane-2017".Split(' ').Select(n => prefix + n + ".pdf"),
                    Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
                Assert.Equal(!original, Pdf(Path.Combine(folder, prefix + "BrownDaniel-2017-ETP.pdf")).Contains("(AMENDED PAYMENT SUMMARY - EMPLOYMENT TERMINATION"));
                Assert.Contains("saved:\n4 individual non-business payment summaries reported.\n1 employment termination payment summaries reported.\n1 labour hire", app.Messages.Last().Replace("\r", ""));
            }
        }

        /// <summary>Individuals print INB and (with a payment date) ETP forms, labour hire its own; FBT needs exempt and other benefits.</summary>
        [Theory]
        [InlineData("Nguyen", FormTemplateType.Inb, null, true)]
        [InlineData("Nguyen", FormTemplateType.Ps1998, null, false)]
        [InlineData("Nguyen", FormTemplateType.Ps2278, null, false)]
        [InlineData("Brown", FormTemplateType.Ps1998Asp, null, true)]
        [InlineData("Brown", FormTemplateType.Ps1998, "unpaid", false)]
        [InlineData("Kowalski", FormTemplateType.Ps2278, null, true)]
        [InlineData("Kowalski", FormTemplateType.Inb, null, false)]
        [InlineData("Smith", FormTemplateType.FbtTypeA, null, false)]
        [InlineData("Smith", FormTemplateType.FbtTypeAsp, "exempt", true)]
        public void ValidatePrintable_TellsWhetherTheFormHasAnythingToPrint(string employee, FormTemplateType form, string change, bool printable)
        {
            using (var app = TestApp.Open())
            {
                // Passing the review's Next as the button makes the second press simply leave the
                // review. The real check is the assertion inside prepare, made on the live
                // controller after the optional change.
                app.RunAssistant(FromReview("btnWizardNext", controller =>
                {
                    var summary = Summary(controller, employee);
                    // Clearing the ETP payment date makes the ETP form unprintable. The exempt
                    // amount is what makes the FBT form printable.
                    if (change == "unpaid") summary.EtpInformation.PaymentDate = null;
                    if (change == "exempt") summary.ExemptFringeBenefitAmount = 500;
                    Assert.Equal(printable, controller.ValidatePrintable(summary, form));
                }));
            }
        }

        /// <summary>
        /// Calls the protected OnValidated through reflection so the editor's Validated handlers
        /// run as if focus had left it. Setting Text does not raise that event.
        /// </summary>
        private static void Validated(Control control) => typeof(Control).GetMethod("OnValidated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });

        [Theory]
        [InlineData("", "Your payment summary", "Enter the employee's email address.", null)]
        [InlineData("dan.brown@", "Your payment summary", "The email address is not valid.", null)]
        [InlineData("dan.brown@example.com.au", " ", null, "Enter a subject for the email.")]
        public void Email_AnInvalidAddressOrSubject_ShowsItsBlinkyAndSendsNothing(string address, string subject, string addressBlinky, string subjectBlinky)
        {
            using (var app = TestApp.Open())
            {
                // Validating the address raises its blinky, and OK raises the subject's. A subject
                // of one space counts as empty. Since nothing is sent, the Outbox folder is never
                // created.
                app.RunAssistant(FromReview("btnPrint", null, form =>
                {
                    EmailTab(form);
                    var email = form.Find<ExtTextEdit>("txtEmail");
                    var subjectBox = form.Find<ExtTextEdit>("txtSubject");
                    email.Text = address;
                    Validated(email);
                    subjectBox.Text = subject;
                    Ui.Click(form, "btnOk");
                    Assert.Equal(addressBlinky, email.BlinkyMessage);
                    Assert.Equal(subjectBlinky, subjectBox.BlinkyMessage);
                    Ui.Click(form, "btnCancel");
                }));
                Assert.False(Directory.Exists(Path.Combine(app.Folder, "Outbox")));
            }
        }

        [Theory]
        [InlineData(DialogResult.Yes, "dan@brown.example.com")]
        [InlineData(DialogResult.No, "dan.brown@example.com.au")]
        public void Email_AChangedAddress_IsSavedToTheEmployeeCardWhenTheUserAgrees(DialogResult answer, string saved)
        {
            using (var app = TestApp.Open())
            {
                // Prepare queues the answer that TestApp gives to the save-to-card question, so
                // one theory row covers Yes and the other covers No.
                app.RunAssistant(FromReview("btnPrint", c => app.Answers.Enqueue(answer), form =>
                {
                    EmailTab(form);
                    var email = form.Find<TextEdit>("txtEmail");
                    email.Text = "dan@brown.example.com";
                    Validated(email);
                    // The grid shows the new address as soon as the editor is validated, before
                    // anything is sent.
                    Assert.Contains("dan@brown.example.com", Rows(View(form, "grdEmailPaymentSummary"), "EmailAddress"));
                    Ui.Click(form, "btnCancel");
                }));
                Assert.Equal(Languages.EmailPaySlips_SaveToCardWarning, app.Messages.Last());
                // The employee's pay slip email changes only when the answer is Yes. With No it
                // keeps its earlier value.
                Assert.Equal(saved, (string)app.Saved["payrollDetails"].Single(d => (int)d["employeeId"] == 2)["paySlipEmail"]);
            }
        }

        [Fact]
        public void SummaryCounter_CountsEachFamilyReportedOrNot_AndFringeBenefitsOnlyWhenReported()
        {
            // Fringe benefit forms counted with false add nothing.
            var counter = new SummaryCounter();
            counter.Increment(FormTemplateType.Inb, true);
            counter.Increment(FormTemplateType.FbtTypeAsp, true);
            counter.Increment(FormTemplateType.FbtTypeA, false);
            counter.Increment(FormTemplateType.Ps1998Asp, false);
            counter.Increment(FormTemplateType.Ps2278, true);
            Assert.Equal(string.Format(Languages.SaveAndPrint_PaymentSummaries_Message, "printed", "2", "No", "1", "No", "1", "No"), counter.GetPrintPaymentSummaryMessage());
            counter.ResetCounter();
            // ResetCounter clears every count and the save message uses "saved", so each family
            // reads "No" rather than a zero.
            Assert.Equal(string.Format(Languages.SaveAndPrint_PaymentSummaries_Message, "saved", "No", "No", "No", "No", "No", "No"), counter.GetSavePaymentSummaryMessage());
        }

        private class TwoTaken : FileOpsHelper
        {
            /// <summary>
            /// Every path is reported as taken except one ending in "(2).pdf", so the generator's
            /// first free numbered name is "(2)".
            /// </summary>
            public override bool Exists(string fullName) => !fullName.EndsWith("(2).pdf");
        }

        [Fact]
        public void NameGenerator_NumbersANameAlreadyTaken_UnlessOverwriting()
        {
            var generator = new PaymentSummaryNameGenerator(new TwoTaken());
            // The name drops the comma and space from the employee name. Because the plain name is
            // taken, "(2)" is added. With overwrite set to true, the plain name is returned
            // anyway.
            Assert.Equal(Path.Combine("out", "PaymentSummary-SmithJohn-2019(2).pdf"), generator.GeneratePaymentSummaryName(FormTemplateType.Inb, "Smith, John", 2019, "out"));
            Assert.Equal(Path.Combine("out", "PaymentSummary-SmithJohn-2019.pdf"), generator.GeneratePaymentSummaryName(FormTemplateType.Inb, "Smith, John", 2019, "out", true));
        }
    }
}
