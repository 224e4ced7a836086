/*
 * Starts the program: Main opens the company file named by the first argument, or else the sample
 * beside the executable, then shows the Payment Summary Assistant as a modal dialog through the
 * presenter that Open returns. Open sets the thread culture and resets the service registry. It
 * then opens the file through the server and publishes it in the static CompanyFile and Server
 * properties. The contexts built for the assistant and for each registered view read CompanyFile
 * when they are created, so Open must finish before any view is shown.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using VALNEVIK.ARLive.UI.PaymentSummaries.Context;
using VALNEVIK.ARLive.UI.PaymentSummaries.Controllers;
using VALNEVIK.ARLive.UI.PaymentSummaries.Forms;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.Framework.View;
using VALNEVIK.Huxley.UI.Model.Context;
using VALNEVIK.Huxley.UI.Model.Context.Base;
using VALNEVIK.Huxley.UtilityFramework.DependencyInjection;
using VALNEVIK.StandIns.CompanyFileServer;

namespace VALNEVIK.ARLive
{
    /// <summary>
    /// The start: opens a company file, wires the framework and the stand-ins, and shows the Payment
    /// Summary Assistant; closing it ends the program.
    /// </summary>
    public static class Program
    {
        public static string SampleCompanyFile
        {
            // Resolved against the application's base directory, so the sample is found whatever
            // the working directory is.
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CompanyFileServer.SampleFileName); }
        }

        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // Open runs first, as the argument, so CompanyFile is set before ShowAssistant builds
            // the assistant's context; any arguments after the first are ignored.
            ShowAssistant(Open(args.Length > 0 ? args[0] : SampleCompanyFile));
        }

        public static object ShowAssistant(UIViewPresenter presenter)
        {
            return presenter.ShowViewDialog(new PaymentSummaryAssistant(), new PaymentSummaryController(),
                new PaymentSummaryAssistantContext(CompanyFile), null);
        }

        public static IUICompanyFile CompanyFile { get; private set; }

        public static CompanyFileServer Server { get; private set; }

        /// <summary>
        /// Opens the company file, registers its services, the renderer and the mail client (their
        /// folders beside the company file), and every view the module opens.
        /// </summary>
        public static UIViewPresenter Open(string path)
        {
            // Only the current thread's culture changes; en-AU makes dates and amounts format the
            // Australian way on this UI thread.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-AU");
            // Runs before any service is registered below, so nothing this call registers is
            // removed by it.
            ServiceRegistry.Clear();
            var server = Server = CompanyFileServer.Open(path);
            // Built from the server's state on each Open; a later Open replaces it, and contexts
            // created after that see the new file.
            CompanyFile = new UICompanyFile(server.Path, server.IsReadOnly, server.IsOnline, server.IsSmartEmail,
                new UIProductProfile(server.ProductCode, server.ComplianceRegion), server.Entitlements);
            // A company file at D\F.ext gives the folders D\Printer, D\Reports and D\Outbox.
            var folder = Path.GetDirectoryName(server.Path);
            Rendering.Renderer.Register(Path.Combine(folder, "Printer"), Path.Combine(folder, "Reports"));
            Mail.Mailer.Register(Path.Combine(folder, "Outbox"), server.File.Company.Email);

            var presenter = new UIViewPresenter();
            // Shared by the views that need no special context; each call makes a new context from
            // CompanyFile as it is at that moment.
            Func<IUIContext> plainContext = () => new UIBusinessContext(CompanyFile);
            presenter.Register(UIViewType.PayrollPaymentSummaryInfo, () => new EmployeePaymentSummaryInfo(),
                () => new EmployeePaymentSummaryInfoController(), plainContext);
            presenter.Register(UIViewType.PAYMENT_SUMMARY_SUPER_LINK, () => new LinkSuperannuationCategories(),
                () => new LinkSuperannuationCategoriesController(), () => new LinkSuperannuationCategoriesContext(CompanyFile));
            presenter.Register(UIViewType.PaymentSummariesPrint, () => new ReviewPaymentSummariesBeforeDelivery(),
                () => new ReviewPaymentSummariesController(), plainContext);
            presenter.Register(UIViewType.Backup, () => new UI.Backup.BackupView(), () => new UI.Backup.BackupController(), plainContext);
            presenter.Register(UIViewType.CardDetails, () => new UI.Cards.CardDetailsView(), () => new UI.Cards.CardDetailsController(), plainContext);
            presenter.Register(UIViewType.PaySlipEmailDefaults, () => new UI.Setup.EmailDefaultsView(), () => new UI.Setup.EmailDefaultsController(), plainContext);
            // Child controllers are keyed by the view's type, not by a UIViewType.
            presenter.RegisterChildController(typeof(PrintPaymentSummary), () => new PrintPaymentSummaryController());
            presenter.RegisterChildController(typeof(EmailPaymentSummary), () => new EmailPaymentSummaryController());
            return presenter;
        }
    }
}
