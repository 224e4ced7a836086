/*
 * Lets the user print or email a set of payment summaries from two tabs. SetupContainer takes the
 * sender from the controller's entity info, and OnAfterContainerInitialized then wires both tabs
 * to it and loads each with the selected summaries. OK prints when tab index 0 is selected and
 * emails otherwise. While that work runs, two busy flags keep the OK button disabled and cancel
 * any attempt to close. A real close disposes the subscriptions and detaches the emailer.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using VALNEVIK.ARLive.UI.PaymentSummaries.Controllers;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.API.Enums;
using VALNEVIK.Huxley.UI.Controls.External;
using VALNEVIK.Huxley.UI.Controls.Standard;
using VALNEVIK.Huxley.UI.Forms.BaseForms;
using VALNEVIK.Huxley.UI.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VALNEVIK.ARLive.UI.PaymentSummaries.Forms
{
    public class ReviewPaymentSummariesBeforeDelivery : BaseViewContainer
    {
        /// <summary>
        /// Holds the tab OK-state subscriptions until the form really closes.
        /// </summary>
        private readonly List<IDisposable> _subscriptions = new List<IDisposable>();
        private IPaymentSummarySender _paymentSummarySender;
        /// <summary>
        /// Set only inside OnOkClicked; while either flag is true, UpdateOkButton ignores requests
        /// and OnFormClosing cancels the close.
        /// </summary>
        private bool _isEmailing;
        private bool _isPrinting;

        public ReviewPaymentSummariesBeforeDelivery()
        {
            InitializeComponent();
            // The merged tool strip is skipped in the designer, where the host form does not
            // exist.
            if (!DesignMode) FormProperties.MergeToolStrip = tstPrintPaymentSummaries;
        }

        public ReviewPaymentSummariesController Controller => (ReviewPaymentSummariesController)base.Controller;

        protected override void SetupContainer()
        {
            base.SetupContainer();
            // Parameter index 0 must be the sender, and this must run before
            // OnAfterContainerInitialized, which dereferences it.
            _paymentSummarySender = Controller.EntInfo.GetParameter<IPaymentSummarySender>(0);
        }

        protected override void OnAfterContainerInitialized()
        {
            base.OnAfterContainerInitialized();
            // Both tabs feed one handler, so whichever tab raised last decides the OK button
            // state.
            _subscriptions.Add(printPaymentSummaryTab.Controller.OkButtonStateChanged.Subscribe(UpdateOkButton));
            _subscriptions.Add(emailPaymentSummaryTab.Controller.OkButtonStateChanged.Subscribe(UpdateOkButton));
            emailPaymentSummaryTab.Controller.SetEmailer(_paymentSummarySender);
            emailPaymentSummaryTab.UpdateItems(_paymentSummarySender.GetSelectedPaymentSummaries());
            printPaymentSummaryTab.UpdateItems(_paymentSummarySender.GetSelectedPaymentSummaries());
            // Email Defaults appears only on the email tab, matching the tab-change handler.
            tsbEmailDefaults.Available = !IsPrintTabSelected();
        }

        private void UpdateOkButton(bool enable)
        {
            // We don't want to the enable the Ok button if we're busy printing/emailing.
            if (_isPrinting || _isEmailing) return;
            FormProperties.ButtonEnabledOk = enable;
        }

        private void UpdateCancelButton(bool enable)
        {
            FormProperties.ButtonEnabledCancel = enable;
        }

        public override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // The busy checks come before UnSubscribe, so a cancelled close keeps the
            // subscriptions alive.
            if (_isPrinting)
            {
                printPaymentSummaryTab.Controller.ShowPrintingMessage();
                e.Cancel = true; // Make the user complete the printing or cancel.
                return;
            }
            if (_isEmailing)
            {
                emailPaymentSummaryTab.Controller.ShowEmailSendingMessage();
                e.Cancel = true; // Make the user complete the emailing or cancel.
                return;
            }
            UnSubscribe();
            emailPaymentSummaryTab.Controller.SetEmailer(null); // This is done to free up the DataBroker.
        }

        private void UnSubscribe()
        {
            // After this, tab OK-state changes no longer reach UpdateOkButton.
            _subscriptions.ForEach(disposable => disposable.Dispose());
        }

        public override void OnOkClicked(ButtonClickedArgs args)
        {
            // Does nothing unless the selected page's first child control is a BaseViewContainer.
            if (!(tabCtrlPrintEmailPaymentSummaries.SelectedTabPage.Controls[0] is BaseViewContainer)) return;

            try
            {
                // Disabling happens before the busy flags are set, because UpdateOkButton ignores
                // calls once a flag is true.
                UpdateOkButton(false);
                UpdateCancelButton(false);

                if (IsPrintTabSelected())
                {
                    _isPrinting = true;
                    var result = _paymentSummarySender.PrintPaymentSummary(
                        printPaymentSummaryTab.GetNumberOfCopiesToPrint(),
                        printPaymentSummaryTab.GetEmployeePaymentSummaryToPrint());
                    // A false print result keeps the form open.
                    args.CloseForm = result;
                }
                else
                {
                    _isEmailing = true;
                    // The click args go to the email tab, which performs the send.
                    emailPaymentSummaryTab.StartEmailing(args);
                }
            }
            finally
            {
                // Flags are cleared before UpdateOkButton(true), otherwise that call would be
                // ignored. Being in finally, this also runs when printing or emailing throws.
                _isEmailing = false;
                _isPrinting = false;

                UpdateOkButton(true);
                UpdateCancelButton(true);
            }
        }

        /// <summary>
        /// Switching tabs sets the OK caption and asks the newly shown tab to republish its OK
        /// state.
        /// </summary>
        private void tabCtrlPrintEmailPaymentSummaries_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (IsPrintTabSelected())
            {
                tsbEmailDefaults.Available = false;
                FormProperties.ButtonTextOk = Languages.Print;
                printPaymentSummaryTab.UpdateOkButtonState();
                // Leaving the email tab closes its email-address indicator.
                emailPaymentSummaryTab.CloseEmailAddressBlinky();
            }
            else
            {
                tsbEmailDefaults.Available = true;
                FormProperties.ButtonTextOk = Languages.SendEmail;
                emailPaymentSummaryTab.UpdateOkButtonState();
                // Entering the email tab revalidates its addresses.
                emailPaymentSummaryTab.ValidateEmail();
            }
        }

        /// <summary>
        /// Index 0 is ToBePrinted, the first page added in InitializeComponent.
        /// </summary>
        private bool IsPrintTabSelected() { return tabCtrlPrintEmailPaymentSummaries.SelectedTabPageIndex == 0; }

        private void tsbEmailDefaults_Click(object sender, EventArgs e)
        {
            // Opens pay slip email defaults and passes this view's type as the origin.
            var entInfo = new EntityInfo(GetType(), null,
                EmailDefaultsTabType.PaySlip);
            RaiseNavigationEvent(UIViewType.PaySlipEmailDefaults, entInfo, true, true);
        }

        protected override UINotificationArgs CheckNotificationCanBeHandled(UINotificationArgs args)
        {
            // Every notification is claimed by this view, whatever its content.
            args.Handled = true;
            return args;
        }

        public override void InvokeUIRefresh(UINotificationArgs args)
        {
            // Any UI refresh reloads only the email tab's per-employee content; the print tab is
            // left as it is.
            emailPaymentSummaryTab.UpdateAllEmployeeEmailContent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Original code not be overidden by sdg tool.

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReviewPaymentSummariesBeforeDelivery));
            this.tabCtrlPrintEmailPaymentSummaries = new VALNEVIK.Huxley.UI.Controls.External.ExtXtraTabControl();
            this.ToBePrinted = new VALNEVIK.Huxley.UI.Controls.External.ExtXtraTabPage();
            this.printPaymentSummaryTab = new VALNEVIK.ARLive.UI.PaymentSummaries.Forms.PrintPaymentSummary();
            this.ToBeEmailed = new VALNEVIK.Huxley.UI.Controls.External.ExtXtraTabPage();
            this.emailPaymentSummaryTab = new VALNEVIK.ARLive.UI.PaymentSummaries.Forms.EmailPaymentSummary();
            this.tstPrintPaymentSummaries = new VALNEVIK.Huxley.UI.Controls.Standard.StaToolStrip();
            this.tsbEmailDefaults = new VALNEVIK.Huxley.UI.Controls.Standard.StaToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.tabCtrlPrintEmailPaymentSummaries)).BeginInit();
            this.tabCtrlPrintEmailPaymentSummaries.SuspendLayout();
            this.ToBePrinted.SuspendLayout();
            this.ToBeEmailed.SuspendLayout();
            this.tstPrintPaymentSummaries.SuspendLayout();
            this.SuspendLayout();

            #region Controls
            #region tabCtrlPrintEmailPaymentSummaries
            this.tabCtrlPrintEmailPaymentSummaries.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCtrlPrintEmailPaymentSummaries.Location = new System.Drawing.Point(0, 0);
            this.tabCtrlPrintEmailPaymentSummaries.Name = "tabCtrlPrintEmailPaymentSummaries";
            this.tabCtrlPrintEmailPaymentSummaries.SelectedTabPage = this.ToBePrinted;
            this.tabCtrlPrintEmailPaymentSummaries.SelectedTabPageIndexSafe = 0;
            this.tabCtrlPrintEmailPaymentSummaries.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.True;
            this.tabCtrlPrintEmailPaymentSummaries.Size = new System.Drawing.Size(760, 443);
            this.tabCtrlPrintEmailPaymentSummaries.TabIndex = 0;
            this.tabCtrlPrintEmailPaymentSummaries.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.ToBePrinted,
            this.ToBeEmailed});
            this.tabCtrlPrintEmailPaymentSummaries.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabCtrlPrintEmailPaymentSummaries_SelectedPageChanged);
            // 
            // ToBePrinted
            // 
            this.ToBePrinted.Controls.Add(this.printPaymentSummaryTab);
            this.ToBePrinted.Name = "ToBePrinted";
            this.ToBePrinted.Size = new System.Drawing.Size(754, 415);
            this.ToBePrinted.Text = "To Be Pri&nted";
            // 
            // printPaymentSummaryTab
            // 
            this.printPaymentSummaryTab.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.printPaymentSummaryTab.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.printPaymentSummaryTab.Appearance.Options.UseBackColor = true;
            this.printPaymentSummaryTab.FormProperties.ButtonTextOk = "&Print";
            this.printPaymentSummaryTab.FormProperties.FormButtonsState = VALNEVIK.Huxley.UI.API.Base.FormButtonsStates.OkCancel;
            this.printPaymentSummaryTab.FormProperties.ShowToolStrip = true;
            this.printPaymentSummaryTab.Location = new System.Drawing.Point(2, 3);
            this.printPaymentSummaryTab.Name = "printPaymentSummaryTab";
            this.printPaymentSummaryTab.Size = new System.Drawing.Size(750, 400);
            this.printPaymentSummaryTab.TabIndex = 0;
            this.printPaymentSummaryTab.WindowHelpContextID = 6;
            this.printPaymentSummaryTab.WindowHelpID = VALNEVIK.Huxley.UI.API.Base.WindowID.BankStatementPrinting;
            // 
            // ToBeEmailed
            // 
            this.ToBeEmailed.Controls.Add(this.emailPaymentSummaryTab);
            this.ToBeEmailed.Name = "ToBeEmailed";
            this.ToBeEmailed.Size = new System.Drawing.Size(754, 415);
            this.ToBeEmailed.Text = "To Be E&mailed";
            // 
            // emailPaymentSummaryTab
            // 
            this.emailPaymentSummaryTab.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.emailPaymentSummaryTab.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.emailPaymentSummaryTab.Appearance.Options.UseBackColor = true;
            this.emailPaymentSummaryTab.FormProperties.ShowToolStrip = true;
            this.emailPaymentSummaryTab.Location = new System.Drawing.Point(0, 3);
            this.emailPaymentSummaryTab.Name = "emailPaymentSummaryTab";
            this.emailPaymentSummaryTab.Size = new System.Drawing.Size(750, 400);
            this.emailPaymentSummaryTab.TabIndex = 0;
            this.emailPaymentSummaryTab.WindowHelpID = VALNEVIK.Huxley.UI.API.Base.WindowID.BankStatementPrinting;
            #endregion
            #region tstPrintPaymentSummaries
            this.tstPrintPaymentSummaries.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbEmailDefaults});
            this.tstPrintPaymentSummaries.Location = new System.Drawing.Point(0, 0);
            this.tstPrintPaymentSummaries.Name = "tstPrintPaymentSummaries";
            this.tstPrintPaymentSummaries.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.tstPrintPaymentSummaries.Size = new System.Drawing.Size(760, 25);
            this.tstPrintPaymentSummaries.TabIndex = 11;
            this.tstPrintPaymentSummaries.Text = "zz";
            this.tstPrintPaymentSummaries.Visible = false;
            // 
            // tsbEmailDefaults
            // 
            this.tsbEmailDefaults.Image = ((System.Drawing.Image)(resources.GetObject("tsbEmailDefaults.Image")));
            this.tsbEmailDefaults.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbEmailDefaults.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEmailDefaults.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.tsbEmailDefaults.Name = "tsbEmailDefaults";
            this.tsbEmailDefaults.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.tsbEmailDefaults.Size = new System.Drawing.Size(104, 25);
            this.tsbEmailDefaults.Text = "Email Defaul&ts";
            this.tsbEmailDefaults.Click += new System.EventHandler(this.tsbEmailDefaults_Click);
            #endregion
            #endregion

            #region Form
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.FormProperties.ButtonTextLeftCustom = "PaySlipEmail &Defaults";
            this.FormProperties.ButtonTextOk = "&Print";
            this.FormProperties.FormButtonsState = VALNEVIK.Huxley.UI.API.Base.FormButtonsStates.OkCancel;
            this.FormProperties.FormCaption = "Review Payment Summaries Before Delivery";
            this.FormProperties.ShowToolStrip = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tstPrintPaymentSummaries);
            this.Controls.Add(this.tabCtrlPrintEmailPaymentSummaries);
            this.Name = "ReviewPaymentSummariesBeforeDelivery";
            this.Size = new System.Drawing.Size(760, 445);
            this.WindowHelpContextID = 6;
            this.WindowHelpID = VALNEVIK.Huxley.UI.API.Base.WindowID.PaySlipApprove;
            ((System.ComponentModel.ISupportInitialize)(this.tabCtrlPrintEmailPaymentSummaries)).EndInit();
            this.tabCtrlPrintEmailPaymentSummaries.ResumeLayout(false);
            this.ToBePrinted.ResumeLayout(false);
            this.ToBeEmailed.ResumeLayout(false);
            this.tstPrintPaymentSummaries.ResumeLayout(false);
            this.tstPrintPaymentSummaries.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

            #endregion
        }

        private ExtXtraTabControl tabCtrlPrintEmailPaymentSummaries;
        private ExtXtraTabPage ToBePrinted;
        private ExtXtraTabPage ToBeEmailed;
        private PrintPaymentSummary printPaymentSummaryTab;
        private EmailPaymentSummary emailPaymentSummaryTab;
        private StaToolStrip tstPrintPaymentSummaries;
        private StaToolStripButton tsbEmailDefaults;
        private IContainer components;

        #endregion
    }
}
