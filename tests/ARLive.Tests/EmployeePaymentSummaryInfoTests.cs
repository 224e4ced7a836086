/*
 * Covers the dialog that edits one employee's payment summary: its lines, the tax file number and
 * the ETP details. It is opened either from a review row's arrow or directly through
 * Presenter.ShowUIViewDialog, the way the review opens it. Seeded adds a 2012 session with its own
 * reporting specification beside the 2017 one, so the dialog can be checked on both sides of the
 * 2013 rules. The tests check the messages TestApp recorded, the dialog's result (null when OK was
 * refused) and the saved JSON. One theory calls EmployeePaymentSummaryInfoController directly to
 * check the ETP code lists.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json.Linq;
using VALNEVIK.ARLive.UI.PaymentSummaries.Controllers;
using VALNEVIK.Huxley.API.Enums.Payroll;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries;
using VALNEVIK.Huxley.UI.Resources;
using Xunit;

namespace ARLive.Tests
{
    public class EmployeePaymentSummaryInfoTests
    {
        private static GridView View(Control form, string grid) => (GridView)form.Find<GridControl>(grid).MainView;

        /// <summary>
        /// Searches row handles in display order, testing each row object. First throws when
        /// nothing matches.
        /// </summary>
        private static int Row(GridView view, Func<object, bool> match) => Enumerable.Range(0, view.RowCount).First(h => match(view.GetRow(h)));

        private static string[] Lines(Control form, string grid)
        {
            var view = View(form, grid);
            return Enumerable.Range(0, view.RowCount).Select(h => ((UIReportableEmployeePaymentSummaryField)view.GetRow(h)).Name).ToArray();
        }

        private static void SetAmount(Control form, string grid, string line, decimal amount)
        {
            var view = View(form, grid);
            // Writes the Amount cell through the view, which goes through the grid's editing path.
            // The line is matched by name.
            view.SetRowCellValue(Row(view, r => ((UIReportableEmployeePaymentSummaryField)r).Name == line), view.Columns["Amount"], amount);
        }

        private static JToken Summary(TestApp app, int id) => app.Saved["employeePaymentSummaries"].Single(s => (int)s["id"] == id);

        /// <summary>
        /// The sample with the 2017 session and (lineless) summaries of Brown (1, ETP) and Kowalski (2,
        /// labour hire), and a 2012 session, its specification and Brown's summary 3 in it.
        /// </summary>
        private static TestApp Seeded()
        {
            // Adds specification 2, sessions 1 (2017) and 2 (2012), and summaries 1 and 2 in
            // session 1 plus summary 3 in session 2. All start with empty lines, so any saved line
            // afterwards came from the dialog.
            return TestApp.Open(json =>
            {
                ((JArray)json["electronicReportingSpecifications"]).Add(JObject.Parse("{id:2,version:'11.0',effectiveDate:'2011-07-01',electronicReportingSpecificationDataTemplateId:1}"));
                json["paymentSummarySessions"] = JArray.Parse("[{id:1,payrollYear:2017,electronicReportingSpecificationId:1},{id:2,payrollYear:2012,electronicReportingSpecificationId:2}]");
                json["employeePaymentSummaries"] = JArray.Parse("[{id:1,paymentSummarySessionId:1,employeePayrollDetailsId:102,lines:[]},"
                    + "{id:2,paymentSummarySessionId:1,employeePayrollDetailsId:103,lines:[]},{id:3,paymentSummarySessionId:2,employeePayrollDetailsId:102,lines:[]}]");
            });
        }

        /// <summary>Opens the summary as the review does and runs the steps on it.</summary>
        private static object Show(TestApp app, int year, int employee, int summary, params Action<Form>[] steps)
        {
            // The summary id is passed both as the entity key and among the extra arguments, next
            // to the year and the employee. Tests treat a null result as the dialog being closed
            // without saving.
            return Ui.Run(() => app.Presenter.ShowUIViewDialog(UIViewType.PayrollPaymentSummaryInfo, new EntityInfo(typeof(UIEmployeePaymentSummary), summary,
                EditMode.UsedInConjunctionWithAnotherUIEvent, year, employee, summary)), steps);
        }

        [Fact]
        public void FromTheReview_EditedLineAndTaxFileNumber_AreSavedAndShownByTheReview()
        {
            using (var app = TestApp.Open())
            {
                app.RunAssistant(form =>
                {
                    Ui.Click(form, "btnWizardNext");
                    StartTests.Wizard(form).CurrentPage.Find<TextEdit>("txtContactName").Text = "Ruth Ellery";
                    for (var i = 0; i < 4; i++) Ui.Click(form, "btnWizardNext");
                }, form =>
                {
                    var review = View(form, "grdPaymentSummaryReview");
                    Func<int> taylor = () => Row(review, r => ((UIEmployeePaymentSummary)r).EmployeeFullName.StartsWith("Taylor"));
                    // The arrow opens the record, which the third callback handles while this call
                    // waits. The asserts below therefore see the values that record saved, and the
                    // row is looked up again in case its position changed.
                    form.Find<GridControl>("grdPaymentSummaryReview").ClickArrow(taylor());
                    var summary = (UIEmployeePaymentSummary)review.GetRow(taylor());
                    Assert.Equal("123456782", summary.EmployeeTFN);
                    Assert.Equal(15000m, summary.ReportableEmployeePaymentSummaryFieldLines.Single(l => l.ReportablePaymentSummaryFieldId == 1).Amount);
                }, dialog =>
                {
                    Assert.Equal("Sam Taylor", dialog.Find<Control>("lblNameDisplay").Text);
                    dialog.Find<TextEdit>("txtTaxFileNo").Text = "123456782";
                    SetAmount(dialog, "grdEmployeePaymentSummaryInfo", "Gross Payments", 15000m);
                    Ui.Click(dialog, "btnOk");
                });
                Assert.Equal("123456782", (string)app.Saved["payrollDetails"].Single(d => (int)d["employeeId"] == 5)["taxFileNumber"]);
                var gross = app.Saved["employeePaymentSummaries"].Single(s => (int)s["employeePayrollDetailsId"] == 105)["lines"].Single(l => (int)l["reportablePaymentSummaryFieldId"] == 1);
                // The edited amount is stored next to the generated one rather than replacing it,
                // so both 15000 and 14000 are kept.
                Assert.Equal(new[] { 15000m, 14000m }, new[] { (decimal)gross["amount"], (decimal)gross["generatedAmount"] });
            }
        }

        [Theory]
        [InlineData(EtpBenefitType.LifeBenefit, "R O")]
        [InlineData(EtpBenefitType.MultipleBenefit, "S P")]
        [InlineData(EtpBenefitType.DeathBenefit, "D B N T")]
        [InlineData(EtpBenefitType.Unknown, "")]
        public void EachBenefitTypeOffersItsCodes_TheFirstBeingTheDefault(EtpBenefitType type, string codes)
        {
            var controller = new EmployeePaymentSummaryInfoController();
            // Every EtpCodeType value is tested through the controller's filter, so the codes come
            // out in the enum's own order, and the first one must be the default.
            var offered = Enum.GetValues(typeof(EtpCodeType)).Cast<EtpCodeType>().Where(c => controller.IsEtpCodeACodeOfBenefitType(c, type)).ToList();
            Assert.Equal(codes, string.Join(" ", offered));
            Assert.All(offered, c => Assert.StartsWith(c + " - ", controller.GetTextForEtpCode(c)));
            // A type that offers no codes has no default, and asking for one throws
            // KeyNotFoundException.
            if (offered.Any()) Assert.Equal(offered[0], controller.GetDefaultEtpCodeTypeForEtpBenefitType(type));
            else Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => controller.GetDefaultEtpCodeTypeForEtpBenefitType(type));
        }

        /// <summary>
        /// Brown's ETP: the payment date is copied from his termination date; clearing it, or leaving
        /// the benefit type Unknown, stops OK; choosing a type stores its default code.
        /// </summary>
        [Theory]
        [InlineData(true, 2, "A Payment Date must be entered.", null)]
        [InlineData(false, 0, Languages.EmployeePaymentSummaryInfo_ValidEtpCodeMsg, null)]
        [InlineData(false, 2, null, "S")]
        public void BeforeSaving_AnEtpNeedsAPaymentDateAndFrom2013ABenefitType(bool clearDate, int benefitType, string message, string savedCode)
        {
            using (var app = Seeded())
            {
                // Index 2 saves code S. The combo's index matches the enum value, as the next test
                // shows, and S is the first code the multiple benefit type offers in the theory
                // above. Clearing the date, or choosing index 0, stops OK with the message given.
                var result = Show(app, 2017, 2, 1, dialog =>
                {
                    Assert.Equal(new[] { "ETP - Taxable component", "ETP - Tax free component", "ETP - Tax Withheld" }, Lines(dialog, "grdETPInfo"));
                    var date = dialog.Find<DateEdit>("calPaymentDate");
                    Assert.Equal(new DateTime(2017, 3, 17), date.EditValue);
                    if (clearDate) date.EditValue = null;
                    dialog.Find<ComboBoxEdit>("cmbBenefitType").SelectedIndex = benefitType;
                    Ui.Click(dialog, "btnOk");
                    // Requires exactly the expected message, or none at all.
                    Assert.Equal(message == null ? new string[0] : new[] { message }, app.Messages.ToArray());
                });
                Assert.Equal(message == null, result != null);
                // The ?[] gives null when no ETP information was saved, which matches the refused
                // cases.
                Assert.Equal(savedCode, (string)Summary(app, 1)["etpInformation"]?["etpCode"]);
            }
        }

        /// <summary>Switching the benefit type away and back ticks the type's default code, the one OK then saves.</summary>
        [Fact]
        public void AfterTheBenefitTypeIsSwitchedBack_TheCodeTickedIsTheCodeSaved()
        {
            using (var app = Seeded())
            {
                Func<Control, ComboBoxEdit> benefitType = dialog => dialog.Find<ComboBoxEdit>("cmbBenefitType");
                Assert.NotNull(Show(app, 2017, 2, 1, dialog =>
                {
                    benefitType(dialog).SelectedIndex = (int)EtpBenefitType.DeathBenefit;
                    // Selects code B by its offset from D, so the radio group's positions follow
                    // the enum order from D.
                    dialog.Find<RadioGroup>("rbgDeathBenefitCodes").SelectedIndex = (int)EtpCodeType.B - (int)EtpCodeType.D;
                }, dialog => benefitType(dialog).SelectedIndex = (int)EtpBenefitType.MultipleBenefit,
                dialog => benefitType(dialog).SelectedIndex = (int)EtpBenefitType.DeathBenefit, dialog =>
                {
                    // Switching the type away and back puts the group back on its first code, D,
                    // and D is what gets saved, not the B chosen earlier.
                    Assert.Equal(0, dialog.Find<RadioGroup>("rbgDeathBenefitCodes").SelectedIndex);
                    Ui.Click(dialog, "btnOk");
                }));
                Assert.Equal("D", (string)Summary(app, 1)["etpInformation"]["etpCode"]);
            }
        }

        [Fact]
        public void BeforeThe2013Year_TheEarlierOptionsShow_AndNoBenefitTypeIsNeeded()
        {
            using (var app = Seeded())
            {
                // In the 2012 session, the transitional options are shown and the benefit type
                // combo is hidden. Choosing the first death benefit option shows the type combo,
                // and index 1 is saved as the death benefit, with no ETP code.
                Assert.NotNull(Show(app, 2012, 2, 3, dialog =>
                {
                    SetAmount(dialog, "grdETPInfo", "ETP - Taxable component", 10000m);
                    Assert.True(dialog.Find<RadioGroup>("rbgTransitional").Visible);
                    Assert.False(dialog.Find<ComboBoxEdit>("cmbBenefitType").Visible);
                    dialog.Find<DateEdit>("calPaymentDate").EditValue = new DateTime(2012, 3, 1);
                    dialog.Find<RadioGroup>("rbgDeathBenefit").SelectedIndex = 0;
                    var deathBenefit = dialog.Find<ComboBoxEdit>("cmbTypeOfDeathBenefit");
                    Assert.True(deathBenefit.Visible);
                    deathBenefit.SelectedIndex = 1;
                    Ui.Click(dialog, "btnOk");
                }));
                var etp = Summary(app, 3)["etpInformation"];
                Assert.Equal(new[] { "2012-03-01", "SuperAnnuationDeath", null }, new[] { (string)etp["paymentDate"], (string)etp["deathBenefit"], (string)etp["etpCode"] });
            }
        }

        [Fact]
        public void BeforeSaving_TaxWithheldAboveTheTaxableAmountsIsRefused()
        {
            using (var app = Seeded())
            {
                // A tax withheld above the taxable amounts makes OK show the validation message.
                // The dialog result is null and the summary's lines stay empty, so nothing was
                // saved.
                Assert.Null(Show(app, 2017, 3, 2, dialog =>
                {
                    SetAmount(dialog, "grdEmployeePaymentSummaryInfo", "Total Tax Withheld", 40000m);
                    Ui.Click(dialog, "btnOk");
                    Assert.Equal(new[] { Languages.Enum_ValidationCodes_PaymentSummary_TaxGreaterThanTaxableAmounts }, app.Messages.ToArray());
                }));
                Assert.Empty(Summary(app, 2)["lines"]);
            }
        }

        /// <summary>A labour-hire worker sees gross payments and tax withheld only, and no ETP section.</summary>
        [Theory]
        [InlineData(2, 1, Languages.Enum_EmploymentType_Individual, 19, true)]
        [InlineData(3, 2, Languages.Enum_EmploymentType_LabourHire, 2, false)]
        public void TheBasisDecidesTheLinesShown(int employee, int summary, string basis, int lines, bool etp)
        {
            using (var app = Seeded())
            {
                // For both bases the first two lines are gross payments and tax withheld.
                // Individuals see 19 lines and a three-line ETP grid. Labour hire sees only those
                // two lines and no ETP grid, and neither shows ETP or reportable superannuation
                // lines in the main grid.
                Show(app, 2017, employee, summary, dialog =>
                {
                    Assert.Equal(basis, dialog.Find<Control>("lblEmploymentBasis").Text);
                    var shown = Lines(dialog, "grdEmployeePaymentSummaryInfo");
                    Assert.Equal(lines, shown.Length);
                    Assert.Equal(new[] { "Gross Payments", "Total Tax Withheld" }, shown.Take(2));
                    Assert.DoesNotContain(shown, l => l.Contains("ETP") || l == "Reportable Superannuation");
                    Assert.Equal(etp, dialog.Find<GridControl>("grdETPInfo").Visible);
                    Assert.Equal(etp ? 3 : 0, Lines(dialog, "grdETPInfo").Length);
                });
            }
        }
    }
}
