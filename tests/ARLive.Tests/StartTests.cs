/*
 * Checks how the start either opens the assistant or refuses it, each test using an edited copy of
 * the sample file. A refusal shows up as RunAssistant returning null with the alert recorded in
 * Messages. Wizard finds the assistant control inside a window and is shared with LodgementTests.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using VALNEVIK.ARLive.UI.PaymentSummaries.Forms;
using Xunit;

namespace ARLive.Tests
{
    public class StartTests
    {
        internal static PaymentSummaryAssistant Wizard(System.Windows.Forms.Control form)
        {
            // Single requires exactly one assistant inside the window.
            return form.All<PaymentSummaryAssistant>().Single();
        }

        [Fact]
        public void Start_ShowsTheAssistantOnItsIntroductionForTheCurrentPayrollYear()
        {
            using (var app = TestApp.Open())
            {
                app.RunAssistant(form =>
                {
                    var wizard = Wizard(form);
                    Assert.IsType<PaymentSummaryIntroduction>(wizard.CurrentPage);
                    Assert.Equal(2017, wizard.Controller.CurrentPayrollYear);
                });
                // Only alerts mentioning "cancel" are tolerated; any other alert raised during the
                // start fails the test.
                Assert.Empty(app.Messages.Where(m => !m.Contains("cancel")));
            }
        }

        [Fact]
        public void Start_WithoutAReportingSpecificationForTheYear_GivesTheCodesErrorInsteadOfTheAssistant()
        {
            using (var app = TestApp.Open(json => json["electronicReportingSpecifications"] = new JArray()))
            {
                // No steps are given, so the null result alone shows the assistant never opened.
                Assert.Null(app.RunAssistant());
                // Exactly one alert, the codes error, is raised.
                Assert.Single(app.Messages);
            }
        }

        [Fact]
        public void Start_InARegionWithoutPaymentSummaries_IsRefused()
        {
            using (var app = TestApp.Open(json => json["complianceRegion"] = "NewZealand"))
            {
                Assert.Null(app.RunAssistant());
                Assert.Contains(app.Messages, m => m.Contains("isn't available"));
            }
        }

        [Fact]
        public void Start_ForAUserWithoutTheEntitlement_IsRefused()
        {
            using (var app = TestApp.Open(json => json["user"]["entitlements"] = new JArray()))
            {
                Assert.Null(app.RunAssistant());
                Assert.Contains(app.Messages, m => m.Contains("access"));
            }
        }
    }
}
