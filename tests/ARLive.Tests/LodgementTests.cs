/*
 * Drives the payment summary assistant end to end through Ui steps. The tests check the totals
 * shown on the verify page, the verification report PDF, the EMPDUPE records, the write-error
 * retry, file-name shortening, the backup copy and the backup button's state. ToVerify and
 * ToCreate build step arrays. Each array element runs on whichever window is topmost when its turn
 * comes, so the ETP record window and each file dialog consume one step apiece.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using VALNEVIK.ARLive.UI.PaymentSummaries.Controllers;
using VALNEVIK.ARLive.UI.PaymentSummaries.Forms;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.Utilities;
using Xunit;

namespace ARLive.Tests
{
    public class LodgementTests
    {
        /// <summary>
        /// Matched with StartsWith against each summary's full name, so these act as name prefixes.
        /// </summary>
        private static readonly string[] Everyone = { "Brown", "Kowalski", "Nguyen", "Smith" };
        private static readonly string[] Kowalski = { "Kowalski" };

        private static void Next(Form form) => Ui.Click(form, "btnWizardNext");

        private static Control Page(Form form) => StartTests.Wizard(form).CurrentPage;

        /// <summary>
        /// Introduction to review (naming the contact on the way), ticks only the employees named
        /// and moves on (Brown's ETP needs its benefit type in the record the review opens), then
        /// the steps given.
        /// </summary>
        private static Action<Form>[] ToVerify(string[] employees, params Action<Form>[] then)
        {
            // One Next leaves the introduction, the contact name is filled in, four more Nexts
            // reach the review, and after ticking, a final Next moves on.
            Action<Form> toReview = form =>
            {
                Next(form);
                Page(form).Find<TextEdit>("txtContactName").Text = "Ruth Ellery";
                for (var i = 0; i < 4; i++) Next(form);
                // Every summary's Checked is assigned, so employees not named are unticked rather
                // than left as they were.
                foreach (var summary in StartTests.Wizard(form).Controller.EmployeePaymentSummaries)
                    summary.Checked = employees.Any(e => summary.EmployeeFullName.StartsWith(e));
                Next(form);
            };
            // Runs as its own step because the ETP record opens as a separate window after the
            // review's Next; it picks the second benefit type and confirms.
            Action<Form> etpDetails = form =>
            {
                form.Find<ComboBoxEdit>("cmbBenefitType").SelectedIndex = 1;
                Ui.Click(form, "btnOk");
            };
            // Example: Everyone gives toReview, etpDetails, then Next back on the wizard, then the
            // caller's steps; Kowalski alone gives toReview and then the caller's steps.
            return (employees.Contains("Brown") ? new[] { toReview, etpDetails, Next } : new[] { toReview }).Concat(then).ToArray();
        }

        /// <summary>On to the create EMPDUPE page, Create, then the steps given (on the file choice).</summary>
        private static Action<Form>[] ToCreate(string[] employees, params Action<Form>[] then)
        {
            // Next and the Create click form one step; the file dialog it opens is modal, so the
            // caller's steps run on that dialog.
            return ToVerify(employees, new Action<Form>[] { form =>
            {
                Next(form);
                Ui.Click(form, "btnCreateEMPDUPEFile");
            } }.Concat(then).ToArray());
        }

        private static string[] Totals(Form form)
        {
            Assert.IsType<PaymentSummaryVerify>(Page(form));
            // Returns one string per row in the order Individual, ETP, LabourHire, each row being
            // records, tax withheld and gross joined by spaces, e.g. "1 $4,800.00 $15,000.00".
            return new[] { "Individual", "ETP", "LabourHire" }.Select(row => string.Join(" ",
                new[] { "Records", "TaxWithheld", "GrossPayments" }.Select(column => Page(form).Controls.Find("txt" + row + column, true).Single().Text))).ToArray();
        }

        /// <summary>Answers the file dialog (Mono's own Save As window).</summary>
        private static void SaveAs(Form dialog, string path)
        {
            // The editable combo box of exactly type ComboBox is taken as the file-name box and
            // given the full path.
            dialog.All<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            dialog.All<Button>().Single(b => b.Text == "Save").PerformClick();
        }

        [Fact]
        public void Verify_ShowsTheTotalsOfTheTickedSummaries_AndDisplayReportWritesTheVerificationReport()
        {
            using (var app = TestApp.Open())
            {
                app.RunAssistant(ToVerify(Everyone, form =>
                {
                    // Three individual records, one ETP and one labour hire; $190,500.00 plus
                    // $30,000.00 gives the $220,500.00 the report must show.
                    Assert.Equal(new[] { "3 $42,610.00 $190,500.00", "1 $4,800.00 $15,000.00", "1 $4,500.00 $30,000.00" }, Totals(form));
                    Ui.Click(form, "btnPreviewReport");
                }));
                var report = Path.Combine(app.Folder, "Reports", "PaymentSummaryVerificationReport-2017.pdf");
                // The report's location is announced in an alert whose text ends with the path.
                Assert.Contains(app.Messages, m => m.EndsWith(report));
                // Code page 28591 is ISO-8859-1, which maps each byte to one character, so the
                // PDF's literal strings can be searched as text.
                var text = File.ReadAllText(report, Encoding.GetEncoding(28591));
                Assert.Contains("(Totals of 4 payment summaries)", text);
                Assert.Contains("(Kowalski, Peter)", text);
                Assert.DoesNotContain("Taylor", text);
                Assert.Contains("($220,500.00)", text);
            }
        }

        /// <summary>
        /// Records per basis: tax or gross payments first; then reportable super or fringe benefits
        /// (fields 33 to 35) only for individuals; then any other line of an individual; labour
        /// hire never counts as ETP; other bases not at all.
        /// </summary>
        [Theory]
        [InlineData("Kowalski", null, null, "0 $0.00 $0.00|0 $0.00 $0.00|1 $4,500.00 $30,000.00")]
        [InlineData("Nguyen", new[] { 7 }, null, "1 $0.00 $0.00|0 $0.00 $0.00|0 $0.00 $0.00")]
        [InlineData("Nguyen", new[] { 7 }, "LabourHire", "0 $0.00 $0.00|0 $0.00 $0.00|0 $0.00 $0.00")]
        [InlineData("Nguyen", new[] { 3 }, null, "1 $0.00 $0.00|0 $0.00 $0.00|0 $0.00 $0.00")]
        [InlineData("Nguyen", null, "Other", "0 $0.00 $0.00|0 $0.00 $0.00|0 $0.00 $0.00")]
        public void Verify_CountsRecordsPerBasis(string employee, int[] onlyCategories, string basis, string expected)
        {
            var id = employee == "Nguyen" ? 1 : 3;
            using (var app = TestApp.Open(json =>
            {
                // With onlyCategories null, ?. yields null, == false is false, and nothing is
                // removed; with { 7 }, every line of that employee in another category is removed.
                // ToList comes before Remove so the array is not changed while it is being
                // enumerated.
                foreach (var line in json["payHistory"].Where(l => (int)l["employeeId"] == id && onlyCategories?.Contains((int)l["payrollCategoryId"]) == false).ToList())
                    line.Remove();
                if (basis != null)
                    json["payrollDetails"].Single(d => (int)d["employeeId"] == id)["employmentBasis"] = basis;
            }))
            {
                // The expected string splits on '|' into the three rows that Totals returns.
                app.RunAssistant(ToVerify(new[] { employee }, form => Assert.Equal(expected.Split('|'), Totals(form))));
            }
        }

        [Fact]
        public void CreateEmpdupe_ProposesTheCompanyAndYearName_AndWritesTheFileOfTheTickedSummaries()
        {
            using (var app = TestApp.Open())
            {
                var file = Path.Combine(app.Folder, "EMPDUPE.A01");
                app.RunAssistant(ToCreate(Everyone, dialog =>
                {
                    // The proposed name turns the company name's spaces into underscores and adds
                    // the prefix and year.
                    Assert.Contains(dialog.All<ComboBox>(), c => c.Text == "EMPDUPE_Harbourside_Joinery_Pty_Ltd_2017");
                    SaveAs(dialog, file);
                }));
                // Records are separated by CRLF and the file ends with one, so the split leaves an
                // empty last element.
                var records = File.ReadAllText(file).Split(new[] { "\r\n" }, StringSplitOptions.None);
                Assert.Equal("", records.Last());
                records = records.Take(records.Length - 1).ToArray();
                // Each record is exactly 628 characters long and starts with "628", then its
                // identifier.
                Assert.All(records, r => Assert.Equal(628, r.Length));
                // The three DINB records match the three individual records counted on the verify
                // page, and DETP matches the one ETP.
                var ids = new[] { "IDENTREGISTER1", "IDENTREGISTER2", "IDENTREGISTER3", "IDENTITY", "DINB", "DETP", "DBUS", "DINB", "DINB", "SOFTWARE", "FILE-TOTAL" };
                Assert.Equal(ids.Select(i => "628" + i), records.Select((r, i) => r.Substring(0, 3 + ids[i].Length)));
                Assert.Contains("RUTH ELLERY", records[1]);
                Assert.StartsWith("628DINB25276018923091971BROWN ", records[4]);
                // ETP amounts are whole dollars padded to eight digits: $4,800.00 becomes 00004800
                // and $15,000.00 becomes 00015000.
                Assert.Contains("17032017R" + "00004800" + "00015000" + "00000000" + "O", records[5]);
                Assert.Contains("01072016" + "30062017" + "00018480" + "00078000" + "00003120", records[7]);
                Assert.StartsWith("628SOFTWARECOMMERCIAL VALNEVIK PAYROLL ", records[9]);
                // The file total 11 equals the number of records, padded to ten digits.
                Assert.Equal("628FILE-TOTAL0000000011", records[10].TrimEnd());
            }
        }

        [Fact]
        public void CreateEmpdupe_CancellingTheFileChoiceWritesNothing()
        {
            using (var app = TestApp.Open())
            {
                app.RunAssistant(ToCreate(Kowalski, dialog => dialog.All<Button>().Single(b => b.Text == "Cancel").PerformClick()));
                Assert.Empty(Directory.GetFiles(app.Folder, "*.A01", SearchOption.AllDirectories));
            }
        }

        [Theory]
        [InlineData(DialogResult.Retry, true)]
        [InlineData(DialogResult.Cancel, false)]
        public void CreateEmpdupe_AWriteErrorOffersRetryOrCancel(DialogResult answer, bool written)
        {
            using (var app = TestApp.Open())
            {
                // The Lodge folder does not exist yet, so the first write fails and the retry
                // alert is raised.
                var file = Path.Combine(app.Folder, "Lodge", "EMPDUPE.A01");
                var offers = 0;
                // Replaces TestApp's presenter, so app.Messages records nothing from here on.
                MessageBoxAlert.Presenter = (type, message, caption, buttons, owner) =>
                {
                    if (buttons != MessageBoxAlertButtons.RetryCancel) return DialogResult.OK;
                    offers++;
                    // The folder is created when the retry is offered, so a Retry succeeds on its
                    // second attempt; hence exactly one offer.
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    return answer;
                };
                app.RunAssistant(ToCreate(Kowalski, dialog => SaveAs(dialog, file)));
                Assert.Equal(1, offers);
                Assert.Equal(written, File.Exists(file));
            }
        }

        /// <summary>
        /// The company name loses spaces and invalid characters; a path too long moves to the
        /// other folder and, when still too long, the company name is cut (or the name dropped).
        /// </summary>
        [Theory]
        [InlineData(10, 10, "EMPDUPE_Acme_PtyLtd_2017", false)]
        [InlineData(250, 10, "EMPDUPE_Acme_PtyLtd_2017", true)]
        [InlineData(250, 235, "EMPDUPE_Acme_P_2017", true)]
        [InlineData(250, 252, "", true)]
        public void CompanyNameFileName_ShortensToFitThePath(int pathLength, int alternativeLength, string expected, bool alternative)
        {
            // Builds a path of exactly length characters, e.g. folder(10) is "/" followed by nine
            // 'f's.
            Func<int, string> folder = length => "/" + new string('f', length - 1);
            bool useAlternative;
            // Traced through the cases: at 10/10 the full name fits; at 250 the alternative folder
            // is used; at an alternative of 235 the company part is cut to "Acme_P"; at 252 the
            // result is empty.
            var name = new PaymentSummaryCompanyNameFileName(" Acme Pty/Ltd ", "EMPDUPE", "2017", folder(pathLength), folder(alternativeLength), ".A01", out useAlternative).Value();
            Assert.Equal(expected, name);
            Assert.Equal(alternative, useAlternative);
        }

        [Fact]
        public void Backup_FinishPageCopiesTheCompanyFileToTheChosenFile()
        {
            using (var app = TestApp.Open())
            {
                var backup = Path.Combine(app.Folder, "Backup.json");
                // Two Nexts after the review reach the backup page. The backup click opens a
                // window confirmed with OK, and then the save dialog, each taking one step.
                app.RunAssistant(ToVerify(Kowalski, form =>
                {
                    Next(form);
                    Next(form);
                    Assert.IsType<PaymentSummaryBackup>(Page(form));
                    Assert.Equal("Finish", form.Find<Button>("btnWizardNext").Text);
                    Ui.Click(form, "btnBackup");
                }, view => Ui.Click(view, "btnOk"), dialog => SaveAs(dialog, backup)));
                Assert.Equal(File.ReadAllText(app.CompanyFilePath), File.ReadAllText(backup));
                Assert.Contains(app.Messages, m => m.EndsWith(backup));
            }
        }

        [Theory]
        [InlineData("ValnevikPayroll", false, true, true)]
        [InlineData("ValnevikPayroll", true, false, true)]
        [InlineData("Premier", false, true, false)]
        public void Backup_ButtonIsDisabledOnlineAndHiddenByTheEdition(string edition, bool online, bool enabled, bool shown)
        {
            using (var app = TestApp.Open(json =>
            {
                json["productCode"] = edition;
                json["isOnline"] = online;
            }))
            {
                // A single step runs on the introduction page, where the button is checked without
                // moving on.
                app.RunAssistant(form =>
                {
                    var button = form.Controls.Find("btnBackup", true).Single();
                    Assert.Equal(enabled, button.Enabled);
                    // ForceHidden is read through the interface cast; shown is its negation.
                    Assert.Equal(shown, !((ICanForceHidden)button).ForceHidden);
                });
            }
        }
    }
}
