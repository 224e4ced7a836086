/*
 * Drives the payment summary assistant's setup pages through a TestApp and checks both what the
 * pages show and what TestApp.Saved holds once the assistant closes. The helpers find the wizard's
 * current page through StartTests.Wizard, press Next by button name, and read or set editors and
 * grid rows. A test therefore walks the pages in the order the wizard shows them: introduction,
 * company information, the provider page when one is chosen, then fields. Each RunAssistant
 * callback runs while the assistant form is open, and assertions on Saved after it check what
 * leaving a page stored. Dispose clears a static provider choice so that one test's setting does
 * not carry into the next.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json.Linq;
using VALNEVIK.ARLive;
using VALNEVIK.ARLive.UI.PaymentSummaries.Controllers;
using VALNEVIK.ARLive.UI.PaymentSummaries.Forms;
using VALNEVIK.Huxley.UI.Controls.External;
using VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries;
using Xunit;

namespace ARLive.Tests
{
    /// <summary>
    /// xUnit makes a new instance for each test and disposes it afterwards, so Dispose runs after
    /// every test, including failed ones.
    /// </summary>
    public class AssistantSetupTests : IDisposable
    {
        /// <summary>
        /// The current page is looked up again on each call because Next replaces it, so a page
        /// reference kept from an earlier step would point at a page no longer shown.
        /// </summary>
        private static Control Page(Form form) => StartTests.Wizard(form).CurrentPage;

        /// <summary>
        /// Presses the wizard's Next button by name, the same path a user's click takes, so the
        /// page's own checks decide whether the wizard moves on (see the required-field test).
        /// </summary>
        private static void Next(Form form) => Ui.Click(form, "btnWizardNext");

        /// <summary>
        /// Text and Type search only the page now shown, so a control name from another page is not
        /// found.
        /// </summary>
        private static string Text(Form form, string name) => Page(form).Find<TextEdit>(name).Text;

        private static void Type(Form form, string name, string text) => Page(form).Find<TextEdit>(name).Text = text;

        /// <summary>On the company page: names the contact and chooses whether a service provider is used.</summary>
        private static void CompanyPage(Form form, bool provider)
        {
            // Starts on the introduction, so one Next reaches company information. The contact
            // name is filled because the sample company leaves it empty, as the prefill test
            // asserts.
            Next(form);
            Type(form, "txtContactName", "Jane Citizen");
            // This tick alone decides whether the next Next opens the provider details page or
            // goes straight to the fields page (see the theory below).
            Page(form).Find<CheckEdit>("chkIUseAThirdPartyServiceProvider").Checked = provider;
        }

        private static void FillProvider(Form form, string postcode)
        {
            // Each entry is "controlName:value" split on ':', so values must not contain a colon.
            // For example, "txtPostcode:" with an empty postcode splits into "txtPostcode" and "",
            // which clears that box for the incomplete-address test.
            foreach (var field in new[] { "txtCompanyName:Payroll Lodgers", "txtStreetAddress1:100 George Street", "txtSuburb:Sydney", "txtState:NSW",
                "txtPostcode:" + postcode, "txtContactName:Pat Lodger", "txtContactPhone:02 9000 1111", "txtABNorWPN:51824753556" })
                Type(form, field.Split(':')[0], field.Split(':')[1]);
        }

        /// <summary>
        /// The cast assumes the grid's main view is a GridView, which every grid used here is.
        /// </summary>
        private static GridView Grid(Form form, string name) => (GridView)Page(form).Find<GridControl>(name).MainView;

        /// <summary>
        /// Searches row handles 0 to RowCount-1, in display order, for a row whose object is either
        /// a field with that Name or a category with that Description. The two as-casts let one
        /// helper serve both grids. First throws when no row matches.
        /// </summary>
        private static int Row(GridView view, string name) => Enumerable.Range(0, view.RowCount).First(h =>
            (view.GetRow(h) as UIReportablePaymentSummaryField)?.Name == name || (view.GetRow(h) as UIPaymentSummaryAssistantStandardPayrollCategorySummary)?.Description == name);

        /// <summary>
        /// Casts the current page to PaymentSummaryFields, so this is only valid while the fields
        /// page is shown. The list it returns holds the ticks for the field focused in the fields
        /// grid.
        /// </summary>
        private static IList<UIPaymentSummaryAssistantStandardPayrollCategorySummary> Categories(Form form) => ((PaymentSummaryFields)Page(form)).Controller.PayrollCategories;

        /// <summary>
        /// Single throws when no category, or more than one, has that description.
        /// </summary>
        private static UIPaymentSummaryAssistantStandardPayrollCategorySummary Category(Form form, string name) => Categories(form).Single(c => c.Description == name);

        /// <summary>
        /// Finds the line in the first saved data template whose id equals the field, and returns
        /// the payrollCategoryId of each related category. For example, after the fields test,
        /// field 1 yields [1].
        /// </summary>
        private static int[] Links(TestApp app, int field) =>
            app.Saved["dataTemplates"][0]["lines"].Single(l => (int)l["id"] == field)["relatedPayrollCategories"].Select(c => (int)c["payrollCategoryId"]).ToArray();

        /// <summary>The static "use a provider" choice outlives the assistant; each test starts without it.</summary>
        public void Dispose() => new PaymentSummaryController(null).UseThirdPartyServiceProvider = false;

        /// <summary>
        /// Points MONO_HELP_VIEWER at a shell script that appends its arguments to help.log.
        /// Clicking the help link and the video then records the address each one opens, instead of
        /// starting a viewer.
        /// </summary>
        [Fact]
        public void Introduction_HelpLinkAndVideoShowTheGuide_NextMovesOn()
        {
            using (var app = TestApp.Open())
            {
                string log = Path.Combine(app.Folder, "help.log"), viewer = log + ".sh";
                // The script writes one line per launch. The chmod has to finish, hence
                // WaitForExit, before any click, or the script could not be executed.
                File.WriteAllText(viewer, "#!/bin/sh\necho \"$@\" >> '" + log + "'\n");
                Process.Start("chmod", "+x " + viewer).WaitForExit();
                // The old value is kept and restored in finally, so the redirect does not outlive
                // this test even when an assertion fails.
                var before = Environment.GetEnvironmentVariable("MONO_HELP_VIEWER");
                Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
                try
                {
                    app.RunAssistant(form =>
                    {
                        Assert.IsType<PaymentSummaryIntroduction>(Page(form));
                        Ui.Click(Page(form), "linkLearnMore");
                        Ui.Click(Page(form), "pictVideo");
                        Next(form);
                        Assert.IsType<PaymentSummaryCompanyInformation>(Page(form));
                    });
                    // The viewer runs on its own, so the test polls up to 50 times at 100 ms
                    // (about 5 s) until the log has two lines. The next assertion still needs
                    // exactly two lines, so a third launch fails the test.
                    for (var i = 0; i < 50 && (!File.Exists(log) || File.ReadAllLines(log).Length < 2); i++) Thread.Sleep(100);
                    Assert.Equal(Enumerable.Repeat("http://help.example/wiki/x/voBW", 2), File.ReadAllLines(log));
                }
                finally
                {
                    Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", before);
                }
            }
        }

        /// <summary>
        /// Covers three things: the page is prefilled from the company, the edits are stored when
        /// Next leaves the page, and after the company file is opened again the stored trading and
        /// contact names are shown rather than the company's own values.
        /// </summary>
        [Fact]
        public void CompanyInformation_FilledFromTheCompany_SavedOnLeaving_AndThereWhenReopened()
        {
            using (var app = TestApp.Open())
            {
                app.RunAssistant(form =>
                {
                    Next(form);
                    // The expected values pair by position with the control names in the second
                    // array. The contact name starts empty.
                    Assert.Equal(new[] { "Harbourside Joinery Pty Ltd", "Unit 4, 18 Wharf Road", "Balmain", "NSW", "2041", "(02) 9555 0142", "" },
                        new[] { "txtCompanyName", "txtStreetAddress1", "txtSuburb", "txtState", "txtPostcode", "txtContactPhone", "txtContactName" }.Select(n => Text(form, n)));
                    Type(form, "txtContactName", "Jane Citizen");
                    Type(form, "txtTradingName", "HJ Trading");
                    Next(form);
                });
                Assert.Equal("Jane Citizen", (string)app.Saved["dataTemplates"][0]["contactDetails"]["name"]);
                // Opening the company file again and starting a new assistant means the values
                // checked below come from storage, not from the form that was just closed.
                Ui.Run(() => Program.ShowAssistant(Program.Open(app.CompanyFilePath)), form =>
                {
                    Next(form);
                    Assert.Equal(new[] { "HJ Trading", "Jane Citizen" }, new[] { Text(form, "txtTradingName"), Text(form, "txtContactName") });
                });
            }
        }

        [Fact]
        public void CompanyInformation_ARequiredFieldLeftEmpty_ShowsItsBlinkyAndStopsThePage()
        {
            using (var app = TestApp.Open())
            {
                app.RunAssistant(form =>
                {
                    // Clearing the payer's name after the contact is filled makes the name the
                    // only missing required value.
                    CompanyPage(form, false);
                    Type(form, "txtCompanyName", "");
                    Next(form);
                    Assert.IsType<PaymentSummaryCompanyInformation>(Page(form));
                    Assert.Equal("The payer's name is required.", Page(form).Find<ExtTextEdit>("txtCompanyName").BlinkyMessage);
                });
                // The contact details stay null because Next was refused, so nothing on the page
                // was stored.
                Assert.Null(app.Saved["dataTemplates"][0]["contactDetails"]);
            }
        }

        [Fact]
        public void CompanyInformation_TheCompanysSecondAddressLineFillsStreetAddress2()
        {
            // With three address lines, the second fills Street Address 2 and the suburb is taken
            // from the last line without its state and postcode.
            using (var app = TestApp.Open(json => json["company"]["addressLines"] = new JArray("Unit 4", "18 Wharf Road", "Balmain NSW 2041")))
            {
                app.RunAssistant(form =>
                {
                    Next(form);
                    Assert.Equal(new[] { "Unit 4", "18 Wharf Road", "Balmain" }, new[] { "txtStreetAddress1", "txtStreetAddress2", "txtSuburb" }.Select(n => Text(form, n)));
                });
            }
        }

        [Theory]
        [InlineData(true, typeof(PaymentSummaryServiceProviderDetails))]
        [InlineData(false, typeof(PaymentSummaryFields))]
        public void TheProviderPageIsShownOnlyWhenAProviderIsUsed(bool provider, Type next)
        {
            // True leads to the provider details page and false skips it, landing on the fields
            // page.
            using (var app = TestApp.Open())
            {
                app.RunAssistant(form =>
                {
                    CompanyPage(form, provider);
                    Next(form);
                    Assert.IsType(next, Page(form));
                });
            }
        }

        [Fact]
        public void ServiceProvider_StreetAddressCopiedToPostal_AndSavedOnLeaving()
        {
            using (var app = TestApp.Open())
            {
                app.RunAssistant(form =>
                {
                    // The first callback fills the provider page and ticks the copy box. The
                    // second checks the postal boxes once the tick has taken effect, then leaves
                    // the page.
                    CompanyPage(form, true);
                    Next(form);
                    FillProvider(form, "2000");
                    Page(form).Find<CheckEdit>("chkSameAsStreetAddress").Checked = true;
                }, form =>
                {
                    Assert.Equal(new[] { "100 George Street", "Sydney", "NSW", "2000" }, new[] { "txtPostalAddress1", "txtPostalSuburb", "txtPostalState", "txtPostalPostcode" }.Select(n => Text(form, n)));
                    Next(form);
                });
                // Messages that contain "cancel" are ignored, so this checks that copying a
                // complete address raised no warning.
                Assert.Empty(app.Messages.Where(m => !m.Contains("cancel")));
                var template = app.Saved["dataTemplates"][0];
                Assert.Equal("Payroll Lodgers", (string)template["providerDetails"]["companyName"]);
                Assert.Equal(new[] { "Pat Lodger", "100 George Street", "Sydney", "2000" },
                    new[] { "name", "address1", "city", "postCode" }.Select(p => (string)template["providerContactDetails"][p]));
            }
        }

        [Fact]
        public void ServiceProvider_AnIncompleteStreetAddressIsNotCopied_AndSaysSo()
        {
            using (var app = TestApp.Open())
            {
                app.RunAssistant(form =>
                {
                    CompanyPage(form, true);
                    Next(form);
                    // An empty postcode makes the street address incomplete, so the copy is
                    // refused, the postal line stays empty and the warning below is the only other
                    // message.
                    FillProvider(form, "");
                    Page(form).Find<CheckEdit>("chkSameAsStreetAddress").Checked = true;
                }, form => Assert.Equal("", Text(form, "txtPostalAddress1")));
                Assert.Equal(new[] { "The Street Address is incomplete and can't be copied." }, app.Messages.Where(m => !m.Contains("cancel")));
            }
        }

        [Fact]
        public void Fields_ChoosingAFieldTicksItsCategories_TickingLinks_LeavingSavesAndRecalculatesTheSummaries()
        {
            using (var app = TestApp.Open())
            {
                // Reads the saved lines again on each call, so each check sees the most recent
                // save and not an earlier copy.
                Func<JToken> casual = () => app.Saved["employeePaymentSummaries"].Single(s => (int)s["employeePayrollDetailsId"] == 103)["lines"];
                app.RunAssistant(form =>
                {
                    CompanyPage(form, false);
                    Next(form);
                    // Leaving the fields page stores the links and recalculates the summaries. The
                    // first check therefore sees the default mapping, with the casual wages on
                    // field 1.
                    Next(form);
                    Assert.Equal(30000m, (decimal)casual().Single(l => (int)l["reportablePaymentSummaryFieldId"] == 1)["amount"]);
                    Ui.Click(form, "btnWizardBack");
                    var fields = Grid(form, "grdPaymentSummaryField");
                    var categories = Grid(form, "grdPayrollCategories");
                    Assert.Equal(new[] { "Base Salary", "Casual Hourly Wages" }, Categories(form).Where(c => c.Checked).Select(c => c.Description));
                    // The category is unticked under the first field before focus moves, because a
                    // category linked to another field is read-only (see the next theory). Moving
                    // it any other way would be refused.
                    categories.SetRowCellValue(Row(categories, "Casual Hourly Wages"), categories.Columns["Checked"], false);
                    fields.FocusedRowHandle = Row(fields, "Exempt Foreign Income");
                    // The category list shows the focused field's ticks. Once the focus moves, it
                    // describes the newly focused field, which starts with none.
                    Assert.Empty(Categories(form).Where(c => c.Checked));
                    categories.SetRowCellValue(Row(categories, "Casual Hourly Wages"), categories.Columns["Checked"], true);
                    Next(form);
                });
                // After the move, field 1 keeps only category 1 and field 19 gets category 2, the
                // casual wages, so the recalculated 30000 now sits on field 19.
                Assert.Equal(new[] { new[] { 1 }, new[] { 2 } }, new[] { Links(app, 1), Links(app, 19) });
                Assert.Equal(30000m, (decimal)casual().Single(l => (int)l["reportablePaymentSummaryFieldId"] == 19)["amount"]);
                // A field-1 line with a zero amount still passes, so either removing the line or
                // zeroing it is accepted.
                Assert.DoesNotContain(casual(), l => (int)l["reportablePaymentSummaryFieldId"] == 1 && (decimal)l["amount"] != 0);
            }
        }

        [Theory]
        [InlineData("Gross Payments", "Car Allowance", "Allowance 1")]
        [InlineData("Allowance 1", "Base Salary", "Gross Payments")]
        [InlineData("Allowance 1", "Car Allowance", null)]
        public void ACategoryLinkedToAnotherField_IsReadOnlyAndShowsThatFieldsName(string field, string category, string inUseBy)
        {
            // Focusing a field marks each category linked to a different field read-only and names
            // that field. A category linked to the focused field is editable and ticked. For
            // example, with Gross Payments focused, Car Allowance is read-only and shows Allowance
            // 1.
            using (var app = TestApp.Open())
            {
                app.RunAssistant(form =>
                {
                    CompanyPage(form, false);
                    Next(form);
                    var fields = Grid(form, "grdPaymentSummaryField");
                    fields.FocusedRowHandle = Row(fields, field);
                    Assert.Equal(inUseBy != null, Category(form, category).ReadOnly);
                    if (inUseBy != null) Assert.Equal(inUseBy, Category(form, category).InUseByName);
                    else Assert.True(Category(form, category).Checked);
                });
            }
        }
    }
}
