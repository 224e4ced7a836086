/*
 * Drives the payment summary assistant through its super, fringe benefit and review pages the way
 * a user would. It then checks the grids, the windows that open, the messages shown and the JSON
 * the app saved. Each test opens a TestApp, sometimes editing its starting JSON first, and hands
 * RunAssistant a series of actions: those named f act on the assistant form, and those named d act
 * on the window the previous action opened. The assertions pair saved payroll details ids with
 * employees as 101 Nguyen, 102 Brown, 103 Kowalski, 104 Smith and 105 Taylor.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json.Linq;
using VALNEVIK.ARLive;
using VALNEVIK.ARLive.UI.PaymentSummaries.Forms;
using VALNEVIK.Huxley.UI.Forms.BaseForms;
using VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries;
using VALNEVIK.Huxley.UI.Resources;
using VALNEVIK.StandIns.CompanyFileServer.Entities;
using Xunit;

namespace ARLive.Tests
{
    public class AssistantAmountsTests
    {
        /// <summary>
        /// Names of the grid controls on the super page, the fringe benefit page and the review
        /// page.
        /// </summary>
        private const string Super = "grdReportableEmployerSuper", Fbt = "grdReportableFringeBenefit", Review = "grdPaymentSummaryReview";
        /// <summary>
        /// One payment summary session for payroll year 2017, written in the relaxed JSON that
        /// JArray.Parse accepts. The review test and the validation test install it so that
        /// summaries already exist for that year.
        /// </summary>
        private const string Session = "[{id:1,payrollYear:2017,electronicReportingSpecificationId:1}]";

        private static void Next(Form f) => Ui.Click(f, "btnWizardNext");

        /// <summary>
        /// The wizard page on show at the moment the call is made, so its value changes after each
        /// Next or Back.
        /// </summary>
        private static Control Page(Form f) => StartTests.Wizard(f).CurrentPage;

        /// <summary>Past the company page (naming the contact) to page 2 super, 3 fringe benefits or 4 review.</summary>
        private static void ToPage(Form f, int page)
        {
            // The first Next leads to the page that holds the contact name. The page argument
            // counts only the clicks after that, so ToPage(f, 2) clicks Next three times in all.
            Next(f);
            Page(f).Find<TextEdit>("txtContactName").Text = "Ruth Ellery";
            for (var i = 0; i < page; i++) Next(f);
        }

        /// <summary>
        /// Every helper below fetches the view again on each call instead of holding on to it.
        /// </summary>
        private static GridView View(Control f, string grid) => (GridView)f.Find<GridControl>(grid).MainView;

        /// <summary>
        /// Reads the rows by handle from 0 to RowCount - 1, in the order the grid shows them.
        /// </summary>
        private static UIEmployeePaymentSummary[] All(Control f, string grid) =>
            Enumerable.Range(0, View(f, grid).RowCount).Select(h => (UIEmployeePaymentSummary)View(f, grid).GetRow(h)).ToArray();

        /// <summary>
        /// Full names read "Last, First", so a last name alone matches by StartsWith. The index is
        /// also the row handle, because All walks handles in order. No match gives -1, and then Get
        /// throws.
        /// </summary>
        private static int Row(Control f, string grid, string employee) => Array.FindIndex(All(f, grid), s => s.EmployeeFullName.StartsWith(employee));

        private static UIEmployeePaymentSummary Get(Control f, string grid, string employee) => All(f, grid)[Row(f, grid, employee)];

        /// <summary>Edits a cell as a user does, once the grid has shown it.</summary>
        private static void Set(Control f, string grid, string employee, string field, object value)
        {
            // The value read here is thrown away; only the read itself, before the write on the
            // same cell, is needed.
            View(f, grid).GetRowCellValue(Row(f, grid, employee), View(f, grid).Columns[field]);
            View(f, grid).SetRowCellValue(Row(f, grid, employee), View(f, grid).Columns[field], value);
        }

        /// <summary>Last name and value of each row.</summary>
        private static string[] Rows(Control f, string grid, Func<UIEmployeePaymentSummary, object> value) =>
            All(f, grid).Select(s => string.Format("{0} {1:0}", s.EmployeeFullName.Split(',')[0], value(s))).ToArray();

        /// <summary>
        /// Single throws unless exactly one saved summary belongs to that payroll details id.
        /// </summary>
        private static JToken Saved(TestApp app, int payrollDetailsId) =>
            app.Saved["employeePaymentSummaries"].Single(s => (int)s["employeePayrollDetailsId"] == payrollDetailsId);

        /// <summary>
        /// Gives "generated amount" then "amount" for one field line, for example "1330 2000" when
        /// Taylor's generated 1330 was overwritten with 2000.
        /// </summary>
        private static string Line(TestApp app, int payrollDetailsId, int fieldId)
        {
            var line = Saved(app, payrollDetailsId)["lines"].Single(l => (int)l["reportablePaymentSummaryFieldId"] == fieldId);
            return line["generatedAmount"] + " " + line["amount"];
        }

        /// <summary>
        /// Json.NET parses ISO date strings into Date tokens, so dates are formatted as yyyy-MM-dd
        /// to compare them as text.
        /// </summary>
        private static string Text(JToken value) => value.Type == JTokenType.Date ? ((DateTime)value).ToString("yyyy-MM-dd") : (string)value;

        private static JToken Details(TestApp app, int employeeId) => app.Saved["payrollDetails"].Single(d => (int)d["employeeId"] == employeeId);

        private static void ClickCheckHeader(Control f, string grid)
        {
            // Calls the protected DataGridView handler through reflection, with column 0 and row
            // -1 standing for a left click on the tick column header. In the review test, the
            // first click unticks every row and the second ticks them all again.
            typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(f.Find<GridControl>(grid).All<DataGridView>().Single(),
                new object[] { new DataGridViewCellMouseEventArgs(0, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)) });
        }

        /// <summary>The view a window shows and the employee it shows.</summary>
        private static string Opened(Form d) => d.All<BaseViewContainer>().First().GetType().Name + " "
            + d.Controls.Find("lblNameDisplay", true).Concat(d.Controls.Find("lblName", true)).First().Text;

        /// <summary>
        /// Linking a category recalculates the amounts; an amount the user changed stays as entered
        /// until Reset All.
        /// </summary>
        [Fact]
        public void ReportableSuper_ListsTheAmounts_LinkingRecalculatesThem_EditsAreSaved_AndTheArrowOpensTheCard()
        {
            // The template also links a category that is no longer a superannuation category.
            using (var app = TestApp.Open(j => ((JArray)j["dataTemplates"][0]["lines"].Single(l => (int)l["id"] == 33)["relatedPayrollCategories"]).Add(JObject.Parse("{payrollCategoryId:99}"))))
            {
                app.RunAssistant(f =>
                {
                    ToPage(f, 2);
                    // Before any category is linked, only Nguyen has a super amount.
                    Assert.Equal(new[] { "Brown 0", "Kowalski 0", "Nguyen 5000", "Smith 0", "Taylor 0" }, Rows(f, Super, s => s.SuperannuationAmount));
                    Set(f, Super, "Nguyen", "SuperannuationAmount", 5600m);
                    Ui.Click(f, "btnLinkSuperCategories");
                }, d =>
                {
                    // Ticks row 2 of the link dialog, so OK links that category as well.
                    View(d, "grdLinkSuperCategories").SetRowCellValue(2, View(d, "grdLinkSuperCategories").Columns["Checked"], true);
                    Ui.Click(d, "btnOk");
                }, f =>
                {
                    // Brown, Smith and Taylor take the recalculated amounts. Nguyen keeps the 5600
                    // typed at 368, although the generated amount beneath it is now 12410.
                    Assert.Equal(new[] { "Brown 4798", "Kowalski 0", "Nguyen 5600", "Smith 5890", "Taylor 1330" }, Rows(f, Super, s => s.SuperannuationAmount));
                    Assert.Equal(12410m, Get(f, Super, "Nguyen").SuperannuationGeneratedAmount);
                    // Reset All copies each generated amount into the amount, so Nguyen's 5600
                    // becomes 12410.
                    Ui.Click(f, "btnResetAll");
                    Assert.Equal(12410m, Get(f, Super, "Nguyen").SuperannuationAmount);
                    Set(f, Super, "Taylor", "SuperannuationAmount", 2000m);
                    f.Find<GridControl>(Super).ClickArrow(Row(f, Super, "Taylor"));
                }, d =>
                {
                    Assert.Equal("CardDetailsView Sam Taylor", Opened(d));
                    Ui.Click(d, "btnCancel");
                }, Next);
                // Category 99, added by the setup, is absent from the saved links, which hold only
                // 7 and 8.
                Assert.Equal(new[] { 7, 8 }, app.Saved["dataTemplates"][0]["lines"].Single(l => (int)l["id"] == 33)["relatedPayrollCategories"].Select(c => (int)c["payrollCategoryId"]));
                Assert.Equal("1330 2000", Line(app, 105, 33));
                Assert.Equal("12410 12410", Line(app, 101, 33));
                Assert.Contains(Languages.PayrollPaymentSummary_ReportableSuperAmountsWarning_Message, app.Messages);
            }
        }

        /// <summary>A negative amount typed in the super column's editor is refused.</summary>
        [Fact]
        public void ReportableSuper_ANegativeAmountIsRefused()
        {
            using (var app = TestApp.Open())
            {
                app.RunAssistant(f =>
                {
                    ToPage(f, 2);
                    View(f, Super).FocusedRowHandle = Row(f, Super, "Nguyen");
                    View(f, Super).FocusedColumn = View(f, Super).Columns["SuperannuationAmount"];
                    View(f, Super).ShowEditor();
                    // Lets the grid create and show its editor before the test types into it.
                    Application.DoEvents();
                    var host = f.Find<GridControl>(Super).All<DataGridView>().Single();
                    host.EditingControl.Text = "-50";
                    host.EndEdit();
                    // The -50 was refused, so Nguyen keeps the 5000 he started with.
                    Assert.Equal(5000m, Get(f, Super, "Nguyen").SuperannuationAmount);
                });
            }
        }

        /// <summary>
        /// The review works the amounts out again from the pay history: a line keeps what the user
        /// added or took off its generated amount, in whole dollars and never below zero.
        /// </summary>
        [Theory]
        [InlineData(5600, 1000.50, "6000 6600")]
        [InlineData(1000, -4500, "500 0")]
        public void Review_RecalculatedAmounts_KeepTheUsersAdjustment(int entered, double paid, string expected)
        {
            using (var app = TestApp.Open())
            {
                app.RunAssistant(f =>
                {
                    ToPage(f, 2);
                    // Sets Nguyen's amount while his generated amount is still 5000, so the
                    // adjustment is +600 in the first case and -4000 in the second.
                    Set(f, Super, "Nguyen", "SuperannuationAmount", (decimal)entered);
                    Next(f);
                    Program.Server.File.PayHistory.Add(new PayLine { Date = new DateTime(2017, 5, 1), EmployeeId = 1, PayrollCategoryId = 7, Amount = (decimal)paid });
                    Next(f);
                    var line = Get(f, Review, "Nguyen").ReportableEmployeePaymentSummaryFieldLines.Single(l => l.ReportablePaymentSummaryFieldId == 33);
                    // First case: 5000 + 1000.50 gives a generated 6000 in whole dollars, plus 600
                    // gives 6600. Second case: 5000 - 4500 gives 500, and 500 - 4000 would be
                    // -3500, so the amount stops at 0.
                    Assert.Equal(expected, string.Format("{0:0} {1:0}", line.GeneratedAmount, line.Amount));
                });
            }
        }

        [Fact]
        public void FringeBenefits_ListsIndividualsWithTheirAmounts_SavesEdits_AndTheEmployeeCardSavesItsDetails()
        {
            using (var app = TestApp.Open())
            {
                app.RunAssistant(f =>
                {
                    ToPage(f, 3);
                    // Kowalski is missing from this grid, though he is on the super page.
                    Assert.Equal(new[] { "Brown 0", "Nguyen 0", "Smith 3250", "Taylor 0" }, Rows(f, Fbt, s => s.FringeBenefitAmount));
                    // The exemption option is ticked before an exempt amount is entered for Nguyen
                    // at 449.
                    Page(f).Find<CheckEdit>("chkFbtExempt").Checked = true;
                    Set(f, Fbt, "Nguyen", "DisplayExemptFringeBenefitAmount", 2500);
                    Set(f, Fbt, "Brown", "FringeBenefitAmount", 4000m);
                    f.Find<GridControl>(Fbt).ClickArrow(Row(f, Fbt, "Taylor"));
                }, d =>
                {
                    Assert.Equal("CardDetailsView Sam Taylor", Opened(d));
                    d.Find<DateEdit>("dteDateOfBirth").EditValue = new DateTime(1998, 6, 6);
                    d.Find<TextEdit>("txtTaxFileNumber").Text = "123456782";
                    d.Find<TextEdit>("txtPaySlipEmail").Text = "sam@example.org";
                    // Employment basis index 1 is saved as LabourHire, which the review at 464 and
                    // the saved details at 467 both show.
                    d.Find<ComboBoxEdit>("cboEmploymentBasis").SelectedIndex = 1;
                    d.Find<DateEdit>("dteTerminationDate").EditValue = new DateTime(2017, 6, 30);
                    Ui.Click(d, "btnOk");
                }, f =>
                {
                    Next(f);
                    Assert.Equal("LabourHire 123456782", Get(f, Review, "Taylor").EmploymentBasis + " " + Get(f, Review, "Taylor").EmployeeTFN);
                });
                Assert.Equal("0 4000|0 2500", Line(app, 102, 34) + "|" + Line(app, 101, 35));
                Assert.Equal("1998-06-06 123456782 sam@example.org LabourHire 2017-06-30",
                    string.Join(" ", new[] { "dateOfBirth", "taxFileNumber", "paySlipEmail", "employmentBasis", "terminationDate" }.Select(p => Text(Details(app, 5)[p]))));
            }
        }

        /// <summary>
        /// An employee whose card holds no address stops the page and opens the card; once the address is saved there, the page moves on.
        /// </summary>
        [Fact]
        public void FringeBenefits_AMissingStreetOpensTheEmployeeCard_WhereItIsSaved()
        {
            // Empties the address list of the fifth card, which is Sam Taylor's with id 5, the one
            // that opens at 487.
            using (var app = TestApp.Open(j => j["cards"][4]["addresses"] = new JArray()))
            {
                app.RunAssistant(f =>
                {
                    ToPage(f, 3);
                    Set(f, Fbt, "Smith", "FringeBenefitAmount", 4000m);
                    // Taylor is listed on this page, so Next stops on his missing street even
                    // though only Smith was edited.
                    Next(f);
                }, d =>
                {
                    Assert.Equal("CardDetailsView Sam Taylor", Opened(d));
                    d.Find<TextEdit>("txtStreet").Text = "9 Booth Street";
                    d.Find<TextEdit>("txtSuburb").Text = "Annandale";
                    d.Find<TextEdit>("txtPostcode").Text = "2038";
                    d.Find<TextEdit>("txtState").Text = "NSW";
                    Ui.Click(d, "btnOk");
                }, f =>
                {
                    // Smith's edit survives the detour through Taylor's card.
                    Assert.Equal(4000m, Get(f, Fbt, "Smith").FringeBenefitAmount);
                    Next(f);
                    Assert.IsType<PaymentSummaryReview>(Page(f));
                });
                Assert.Equal("3250 4000", Line(app, 104, 34));
                Assert.Equal(Languages.PaymentSummary_NoStreet, app.Messages.Single());
                var address = app.Saved["cards"].Single(c => (int)c["id"] == 5)["addresses"].Single();
                Assert.Equal("9 Booth Street Annandale 2038 NSW", string.Join(" ", new[] { "street", "city", "postalCode", "state" }.Select(p => (string)address[p])));
            }
        }

        /// <summary>
        /// A fringe benefit total (with the exempt amount, cleared when the exempt option is off) of
        /// $2,000 or less, but not nothing, is set to zero and holds the page.
        /// </summary>
        [Theory]
        [InlineData(2000, 600, true, true)]
        [InlineData(2000, 600, false, false)]
        public void FringeBenefits_TheMinimumAmount(int amount, int exempt, bool exemptOption, bool movesOn)
        {
            using (var app = TestApp.Open())
            {
                app.RunAssistant(f =>
                {
                    ToPage(f, 3);
                    Page(f).Find<CheckEdit>("chkFbtExempt").Checked = true;
                    Set(f, Fbt, "Brown", "FringeBenefitAmount", (decimal)amount);
                    Set(f, Fbt, "Brown", "DisplayExemptFringeBenefitAmount", exempt);
                    // Takes hold of Brown's row object. The assertion at 527 reads the same object
                    // after Next, so it sees any amounts the check cleared.
                    var brown = Get(f, Fbt, "Brown");
                    Page(f).Find<CheckEdit>("chkFbtExempt").Checked = exemptOption;
                    Next(f);
                    Assert.Equal(movesOn, Page(f) is PaymentSummaryReview);
                    // With the option ticked, 2000 + 600 = 2600 is over the minimum, so Brown
                    // keeps "2000 600". With the option unticked, the exempt 600 is cleared, the
                    // total of 2000 is not above the minimum, and both amounts become 0.
                    Assert.Equal(movesOn ? amount + " " + exempt : "0 0", string.Format("{0:0} {1:0}", brown.FringeBenefitAmount, brown.ExemptFringeBenefitAmount));
                });
                Assert.Equal(!movesOn, app.Messages.Contains(Languages.Enum_ValidationCodes_EmployeePaymentSummary_FringeBenefitAmountMinimum));
            }
        }

        /// <summary>Leaving an edited row checks the minimum of that row alone, not of another employee's amount.</summary>
        [Fact]
        public void FringeBenefits_LeavingAnEditedRow_ChecksOnlyThatRow()
        {
            // Gives Smith, payroll details id 104, a fringe benefit amount of 1500. That is under
            // the minimum, so checking his row would change it.
            using (var app = TestApp.Open(j => j["payrollDetails"].Single(d => (int)d["id"] == 104)["reportableFringeBenefits"] = 1500m))
            {
                app.RunAssistant(f =>
                {
                    ToPage(f, 3);
                    Set(f, Fbt, "Brown", "FringeBenefitAmount", 4000m);
                    // Moving focus to Nguyen's row leaves Brown's edited row.
                    View(f, Fbt).FocusedRowHandle = Row(f, Fbt, "Nguyen");
                    // Smith's 1500 is untouched and no message was raised, so only Brown's row was
                    // checked.
                    Assert.Equal(1500m, Get(f, Fbt, "Smith").FringeBenefitAmount);
                    Assert.Empty(app.Messages);
                });
            }
        }

        [Fact]
        public void Review_ListsTheSummaries_TicksAndSelectAll_RemembersThem_AmendedIsSaved_AndTheArrowOpensTheSummary()
        {
            using (var app = TestApp.Open(json => json["paymentSummarySessions"] = JArray.Parse(Session)))
            {
                app.RunAssistant(f =>
                {
                    ToPage(f, 4);
                    // Taylor has no tax file number, hence the two spaces. The figure is each
                    // summary's first field line.
                    Assert.Equal(new[] { "Brown 252760189 50500", "Kowalski 385280841 30000", "Nguyen 628194821 78000", "Smith 539336338 62000", "Taylor  14000" },
                        Rows(f, Review, s => s.EmployeeTFN + " " + s.ReportableEmployeePaymentSummaryFieldLines[0].Amount.ToString("0")));
                    ClickCheckHeader(f, Review);
                    Assert.Empty(StartTests.Wizard(f).Controller.SelectedEmployeePaymentSummaries);
                    ClickCheckHeader(f, Review);
                    Set(f, Review, "Brown", "Checked", false);
                    Set(f, Review, "Taylor", "Checked", false);
                    // Back and then Next show that the ticks survive a return to the review page.
                    Ui.Click(f, "btnWizardBack");
                    Next(f);
                    Assert.Equal(new[] { "Kowalski 1", "Nguyen 1", "Smith 1" }, Rows(f, Review, s => s.Checked ? 1 : 0).Where(r => r.EndsWith("1")));
                    // Amended is chosen only after the ticks are set, so it applies to the ticked
                    // summaries.
                    Page(f).Find<RadioButton>("radAmendedPaySummary").PerformClick();
                    f.Find<GridControl>(Review).ClickArrow(Row(f, Review, "Nguyen"));
                }, d =>
                {
                    Assert.Equal("EmployeePaymentSummaryInfo Alice Nguyen", Opened(d));
                    Ui.Click(d, "btnCancel");
                }, f =>
                {
                    Next(f);
                    Assert.IsType<PaymentSummaryVerify>(Page(f));
                });
                // Kowalski (103), Nguyen (101) and Smith (104) were ticked and are saved as
                // amended. Brown (102) and Taylor (105) were unticked and keep
                // isOriginalSubmission true.
                Assert.Equal("True False False False True", string.Join(" ", new[] { 102, 103, 101, 104, 105 }.Select(id => Saved(app, id)["isOriginalSubmission"])));
            }
        }

        /// <summary>Unticking the exemption clears the exempt amounts that were saved.</summary>
        [Fact]
        public void FringeBenefits_UntickingTheExemption_SavesTheExemptAmountsCleared()
        {
            using (var app = TestApp.Open())
            {
                app.RunAssistant(f =>
                {
                    ToPage(f, 3);
                    Page(f).Find<CheckEdit>("chkFbtExempt").Checked = true;
                    Set(f, Fbt, "Smith", "DisplayExemptFringeBenefitAmount", 1200);
                    Next(f);
                    // Next saves the page, so Smith's exempt 1200 is already stored before the
                    // option is unticked.
                    Assert.Equal("0 1200", Line(app, 104, 35));
                    Ui.Click(f, "btnWizardBack");
                    Page(f).Find<CheckEdit>("chkFbtExempt").Checked = false;
                    Next(f);
                    Assert.IsType<PaymentSummaryReview>(Page(f));
                });
                Assert.DoesNotContain(Saved(app, 104)["lines"], l => (int)l["reportablePaymentSummaryFieldId"] == 35 && (decimal)l["amount"] != 0);
            }
        }

        /// <summary>
        /// Moving on checks the ticked summaries in this order, stops at the first failure (each case
        /// has the later faults too) and opens the offending record: nothing ticked; no date of birth
        /// with ETP data (the employee d, which saves it); no tax file number; the lines; the ETP
        /// payment date, missing or outside the year.
        /// </summary>
        [Theory]
        [InlineData(0, "No employees are selected", "")]
        [InlineData(1, "no date of birth", "CardDetailsView Daniel Brown")]
        [InlineData(2, "no tax file number", "EmployeePaymentSummaryInfo Sam Taylor")]
        [InlineData(3, "greater than the taxable amounts", "EmployeePaymentSummaryInfo Peter Kowalski")]
        [InlineData(4, "A Payment Date must be entered for Brown, Daniel.", "EmployeePaymentSummaryInfo Daniel Brown")]
        [InlineData(5, "The Payment Date for Brown, Daniel must be within the date range", "EmployeePaymentSummaryInfo Daniel Brown")]
        public void Review_MovingOn_ValidatesTheTickedSummariesInOrder_AndOpensTheOffendingRecord(int fault, string message, string opened)
        {
            using (var app = TestApp.Open(json =>
            {
                // payrollDetails[1] is Brown (employee 2), whose date of birth 646 reads back.
                if (fault == 1) json["payrollDetails"][1]["dateOfBirth"] = null;
                // For faults 0 to 3, Kowalski (employee 3) gets 40000 of category 10, which makes
                // his lines fail at fault 3.
                if (fault <= 3) ((JArray)json["payHistory"]).Add(JObject.Parse("{date:'2017-06-30',employeeId:3,payrollCategoryId:10,amount:40000}"));
                // Before fault 3, Taylor has no tax file number.
                if (fault >= 3) json["payrollDetails"][4]["taxFileNumber"] = "123456782";
                // Fault 4 stops here, without the session or the saved ETP data that would supply
                // Brown's payment date.
                if (fault == 4) return;
                json["paymentSummarySessions"] = JArray.Parse(Session);
                // A saved summary for Brown (102) with ETP code R. Its payment date is 2017-03-17,
                // or 2016-06-30 for fault 5, which the expected message places outside the date
                // range.
                json["employeePaymentSummaries"] = JArray.Parse("[{id:1,paymentSummarySessionId:1,employeePayrollDetailsId:102,lines:[],etpInformation:{etpCode:'R',paymentDate:'"
                    + (fault == 5 ? "2016-06-30" : "2017-03-17") + "'}}]");
            }))
            {
                // Stays empty when no window opens, which is what fault 0 expects.
                var seen = "";
                app.RunAssistant(new Action<Form>[] { f =>
                {
                    ToPage(f, 4);
                    // One header click unticks every summary, which produces the nothing-ticked
                    // fault.
                    if (fault == 0) ClickCheckHeader(f, Review);
                    Next(f);
                    // Every fault holds the assistant on the review page.
                    Assert.IsType<PaymentSummaryReview>(Page(f));
                }, d =>
                {
                    seen = Opened(d);
                    // Only the date of birth fault enters a date and saves with OK; the other
                    // faults cancel the window they opened.
                    if (fault == 1) d.Find<DateEdit>("dteDateOfBirth").EditValue = new DateTime(1971, 9, 24);
                    Ui.Click(d, fault == 1 ? "btnOk" : "btnCancel");
                } }.Take(fault == 0 ? 1 : 2).ToArray());
                Assert.Contains(app.Messages, m => m.Contains(message));
                Assert.Equal(opened, seen);
                // Brown's saved date of birth is the 1971-09-24 entered at 641 for fault 1; in
                // every other case it keeps the 1971-09-23 from the data.
                Assert.Equal(fault == 1 ? "1971-09-24" : "1971-09-23", Text(Details(app, 2)["dateOfBirth"]));
            }
        }
    }
}
