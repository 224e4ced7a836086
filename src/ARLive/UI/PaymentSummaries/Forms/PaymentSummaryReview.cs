/*
 * A wizard page that lists employee payment summaries in a checkable grid, records whether they
 * are originals or amendments, and sends the checked ones to save as PDF, print or email. Nearly
 * all data work goes through PaymentSummaryController. On activation it reloads the summaries and
 * restores the stored selection, and each tick stores the selection again and enables or disables
 * the Save and Print buttons. Before the PaymentSummaryVerify page, or before a Save or Print
 * click, the selection is validated, amounts are regenerated and employee data is saved. The last
 * PDF folder is kept in the session store, and the email-default subscription lasts until the form
 * is closed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VALNEVIK.ARLive.UI.PaymentSummaries.Controllers;
using VALNEVIK.ARLive.UI.PaymentSummaries.Models;
using VALNEVIK.ARLive.UI.PaymentSummaries.Resources;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.Controllers.Helpers;
using VALNEVIK.Huxley.UI.Controls.External;
using VALNEVIK.Huxley.UI.Forms.BaseForms;
using VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries;
using VALNEVIK.Huxley.UI.Resources;
using VALNEVIK.Huxley.UI.Utilities;
using VALNEVIK.Huxley.UI.Framework.Utilities.EventPublisher;

namespace VALNEVIK.ARLive.UI.PaymentSummaries.Forms
{
    public class PaymentSummaryReview : BaseViewWizardPage, IAllowReinjectOfData, IPaymentSummarySender
    {
        #region Class Properties

        private const string AmendmentLink = "ato_amendments.htm";

        #endregion

        /// <summary>
        /// Set once the host form starts closing; ValidateSelectedPaymentSummaries then returns
        /// without regenerating or saving amounts.
        /// </summary>
        public bool FormClosing;
        /// <summary>
        /// Every subscription added in SetupSubscriptions is disposed in Unsubscribe when the form
        /// is closed.
        /// </summary>
        private readonly List<IDisposable> _subscriptions = new List<IDisposable>();
        /// <summary>
        /// Last PDF folder, read from the session store in SetupContainer; empty makes
        /// GetAndSetFolderPath offer the default documents folder instead.
        /// </summary>
        private string _folderPath = string.Empty;

        public PaymentSummaryReview()
        {
            InitializeComponent();
        }

        public PaymentSummaryController Controller => (PaymentSummaryController) base.Controller;

        protected override void SetupContainer()
        {
            // The current value, empty at first, is passed to GetString as its fallback.
            _folderPath = Controller.SessionStore.GetString(StoreKeys.PaymentSummary_Folder, _folderPath);
            SetSubmissionStatus();
            SetupSubscriptions();
        }

        /// <summary>
        /// The radio buttons mirror Context.IsOriginalSubmission, and on a first run the user
        /// cannot change that choice.
        /// </summary>
        private void SetSubmissionStatus()

        {
            bool IsOriginalSubmission = Controller.Context.IsOriginalSubmission;

            // Both buttons are set explicitly so one of them is checked; the CheckedChanged
            // handler writes back to the context only once HasBeenInitialised is true.
            radOriginalPaySummary.Checked = IsOriginalSubmission;
            radAmendedPaySummary.Checked = !(IsOriginalSubmission);



            // On a first run both options and their heading are disabled, so the context value set
            // here stays as it is.
            if (Controller.Context.IsFirstRun)
            {
                radOriginalPaySummary.Enabled = false;
                radAmendedPaySummary.Enabled = false;
                lblAmendmentHeading.Enabled = false;
            }
           
        }

        public override void OnPageActivated(PageActivatedEventArgs args = null)
        {
            Controller.PerformActionWithWaitAnimationSpinner((() =>
            {
                // Summaries are reloaded before the stored selection is applied to them and the
                // grid is bound.
                Controller.RefreshEmployeePaymentSummaries();
                Controller.RetreiveReviewPageSelectedEmployeePays();
                BindContainerReview();
                grdvPaymentSummaryReview.RefreshData();
    }), null );

            // Attached on every activation and detached in OnPageLeaving only when the leave is
            // not cancelled, so a page that stays active keeps receiving refreshes.
            Controller.RefreshViewBindings += RefreshViewBindings;
        }

        private void SetupSubscriptions()
        {
            _subscriptions.Add(UIContext.EventPublisher.GetEvent<EmailDefaultEvent>()
                .Subscribe(e => { Controller.UpdatePaymentSummaryEmailDefaultSettings(e); }));
        }



        /// <summary>
        /// The data source is set before the stored selection is applied, and the button state is
        /// worked out last from the resulting Checked flags.
        /// </summary>
        public void BindContainerReview()
        {
            grdPaymentSummaryReview.DataSource = Controller.EmployeePaymentSummaries;
            Controller.RetreiveReviewPageSelectedEmployeePays();
            RefreshContainerReview();
        }

        public void RefreshContainerReview()
        {
            // With no rows, or with none ticked, Any returns false and both Save and Print are
            // disabled.
            var anyChecked = Controller.EmployeePaymentSummaries.Any(a => a.Checked);
            
            btnSave.Enabled = anyChecked;
            btnPrint.Enabled = anyChecked;
        }

        private void grdvPaymentSummaryReview_DrillDownClicked(object sender, DrilldownClickedArgs e)
        {
            // Clicks on rows that are not UIEmployeePaymentSummary objects are ignored.
            var uiPaymentSummary = e.ClickedRow as UIEmployeePaymentSummary;
            if (uiPaymentSummary == null)
            {
                return;
            }
            Controller.LaunchEmployeePaymentSummaryInformation(uiPaymentSummary, UIViewPresenter);
        }

        private void grdvPaymentSummaryReview_CheckColumnCheckedChanged(object sender, CheckedChangedArgs e)
        {
            // The selection is stored on the controller at once, so later validation, printing and
            // saving use the grid's current ticks.
            base.PageButtonNextEnabled = true;
            Controller.StoreReviewPageSelectedEmployeePays();
            RefreshContainerReview();
            InvokeParentRefreshContainer();
        }

        public override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            FormClosing = true;
        }

        public override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            Unsubscribe();
        }

        private void Unsubscribe()
        {
            _subscriptions.ForEach(disposable => { disposable.Dispose(); });
        }

        public override void OnPageLeaving(PageLeavingEventArgs args)
        {
            // A failed validation sets the cancel flag. Any cancel already set by an earlier
            // handler is passed in, so no new validation runs and the cancel stays in place.
            Controller.PerformActionWithWaitAnimationSpinner((() =>
            {
                args.Cancel |= !ValidateSelectedPaymentSummaries(args.ActivatingPage.GetType(), args.Cancel);
            }));

            // RefreshViewBindings is detached only when the page is really left.
            if (!args.Cancel)
            {
                Controller.RefreshViewBindings -= RefreshViewBindings;
            }
        }

        private void RefreshViewBindings(object sender, EventArgs e)
        {
            BindContainerReview();
            grdvPaymentSummaryReview.RefreshData();
        }

        /// <summary>
        /// Cases: a button click (type null) or a move to PaymentSummaryVerify validates, then
        /// regenerates and saves; a move to any other page returns true with no validation; an
        /// earlier cancel returns true, so the caller's OR keeps Cancel set. A false result blocks
        /// the move or the click.
        /// </summary>
        private bool ValidateSelectedPaymentSummaries(Type activatingPageType = null, bool wasCancelled = false)
        {
            // Storing first means the controller validates the ticks as they are now in the grid.
            Controller.StoreReviewPageSelectedEmployeePays();

            if (!wasCancelled
                && (activatingPageType == null || activatingPageType == typeof(PaymentSummaryVerify))
                && !Controller.ValidateSelectedPaymentSummaries(UIViewPresenter))
            {
                return false;
            }

            // True here allows the move, or the click, without regenerating or saving.
            if (wasCancelled || (activatingPageType != null && activatingPageType != typeof(PaymentSummaryVerify)) || FormClosing)
                return true;

            // Re-generate Amounts - these should have been captured on previous page and pre-validated
            SetWarningInChildren(false);

            var saved = RegenerateAmountsAndSaveEmployeePaymentSummary();
            SetWarningInChildren(true);

            return saved;
        }

        private bool RegenerateAmountsAndSaveEmployeePaymentSummary()
        {
            // Amounts are recalculated before the save, so the saved employee data carries them.
            Controller.CalculateRegeneratedAmounts();

            // perform action to change cursor and save data.
            return PerformAction(SavePaymentSummaryEmployeeData);
        }

        /// <summary>
        /// Saves through the controller and rebinds the grid so it shows the saved state; it
        /// reports no failure of its own and always returns true.
        /// </summary>
        public bool SavePaymentSummaryEmployeeData(IEnumerable<IUIObject> temp)
        {
            Controller.SavePaymentSummaryEmployeeData();
            BindContainerReview();

            return true;
        }

        /// <summary>
        /// Validation here also regenerates and saves amounts, so the dialog works on saved data.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (!ValidateSelectedPaymentSummaries())
            {
                return;
            }

            // The page itself is passed as the entity; it implements IPaymentSummarySender through
            // the print, email and selection members below.
            var dialogEntityInfo = new EntityInfo(null, null, this);
            UIViewPresenter.ShowUIViewDialog(UIViewType.PaymentSummariesPrint, dialogEntityInfo);
        }

        /// <summary>
        /// An exception goes to HandlePerformActionException: if it is handled the method returns
        /// false, otherwise the bare throw rethrows it with its original stack.
        /// </summary>
        public bool PrintPaymentSummary(int numberOfCopiesToPrint, IEnumerable<UIEmployeePaymentSummary> getEmployeePaymentSummaryToPrint)
        {
            try
            {
                return Controller.PrintPaymentSummaryReport(getEmployeePaymentSummaryToPrint, numberOfCopiesToPrint);
            }
            catch (Exception printException)
            {
                if (!HandlePerformActionException(printException))
                {
                    throw;
                }
            }
            return false;
        }

        public void EmailPaymentSummaries(IEnumerable<EmployeeWithEmail> employees, INotificationHelper notificationHelper)
        {
            Controller.EmailPaymentSummaries(employees, notificationHelper);
        }

        public IList<UIEmployeePaymentSummary> GetSelectedPaymentSummaries()
        {
            return Controller.SelectedEmployeePaymentSummaries;
        }

        public bool ValidatePrintable(UIEmployeePaymentSummary employeePaymentSummary, Huxley.RF.API.FormTemplates.FormTemplateType templateType)
        {
            return Controller.ValidatePrintable(employeePaymentSummary, templateType);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Validation, including the regenerate-and-save step, must pass before any PDF is
            // written.
            if (!ValidateSelectedPaymentSummaries())
            {
                return;
            }

            //perform the action of saving the payment summaries.
            PerformAction(SavePaymentSummaries);
        }

        /// <summary>
        /// Returns false when the folder chooser is cancelled; the summary message is shown only
        /// when the controller produced a ReportSummary.
        /// </summary>
        private bool SavePaymentSummaries(IEnumerable<IUIObject> uiEntities)
        {
            string folderPath = GetAndSetFolderPath();
            if (string.IsNullOrEmpty(folderPath))
            {//no path was set
                return false;
            }

            Controller.SavePaymentSummaries(folderPath);

            if (Controller.ReportSummary != null)
            {
                MessageBoxAlert.Show(MessageBoxAlertType.Information, Controller.ReportSummary.GetSavePaymentSummaryMessage());
            }

            return true;
        }

        /// <summary>
        /// With _folderPath empty, the chooser starts in the default folder under the user's
        /// documents path, which is created first if missing. A cancelled chooser gives an empty
        /// string; a chosen folder is written to the session store under PaymentSummary_Folder.
        /// </summary>
        private string GetAndSetFolderPath()
        {
            string folderSavePath;
            if (string.IsNullOrEmpty(_folderPath))
            {
                //default path
                folderSavePath = Path.Combine(Controller.Context.GetCurrentUserDocumentsPath(true), Constants.PaymentSummaries_Default_Folder);

                if (!Directory.Exists(folderSavePath))
                {//create the directory if it doesn't exist
                    Directory.CreateDirectory(folderSavePath);
                }

            }
            else
            {
                folderSavePath = _folderPath;
            }

            //Using and Folder path chooser
            var folderBrowserDialog = new FolderBrowserDialog
            {
                SelectedPath = folderSavePath,
                Description = Languages.PaymentSummary_FolderPath_Warning
            };

            string folderPath = folderBrowserDialog.ShowDialog() == DialogResult.OK
                ? folderBrowserDialog.SelectedPath
                : null;
            // Disposed only after SelectedPath has been read.
            folderBrowserDialog.Dispose();

            if (string.IsNullOrEmpty(folderPath))
            {
                return string.Empty;
            }

            Controller.SessionStore.SetString(StoreKeys.PaymentSummary_Folder, folderPath);
            return folderPath;
        }

        #region Class Events

        private void radOriginalPaySummary_CheckedChanged(object sender, EventArgs e)
        {
            // Changes made before the page is initialised are not written back to the context.
            if (HasBeenInitialised)
            {
                Controller.Context.IsOriginalSubmission = radOriginalPaySummary.Checked;
            }
        }

        private void lnkLearnAbout_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpUtility.ShowHelp(AmendmentLink);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPageTitle = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            this.btnSave = new VALNEVIK.Huxley.UI.Controls.External.ExtSimpleButton();
            this.btnPrint = new VALNEVIK.Huxley.UI.Controls.External.ExtSimpleButton();
            this.grdPaymentSummaryReview = new VALNEVIK.Huxley.UI.Controls.External.ExtGridControl();
            this.grdvPaymentSummaryReview = new VALNEVIK.Huxley.UI.Controls.External.ExtGridView();
            this.grdColEmployee = new VALNEVIK.Huxley.UI.Controls.External.ExtGridColumn();
            this.grdColTaxFileNo = new VALNEVIK.Huxley.UI.Controls.External.ExtGridColumn();
            this.pnlAmendment = new System.Windows.Forms.Panel();
            this.lnkLearnAbout = new VALNEVIK.Huxley.UI.Controls.Standard.StaLinkLabel();
            this.lblAmendmentHeading = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            this.radAmendedPaySummary = new VALNEVIK.Huxley.UI.Controls.Standard.StaRadioButton();
            this.radOriginalPaySummary = new VALNEVIK.Huxley.UI.Controls.Standard.StaRadioButton();
            this.lblMessage1 = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            this.lblMessage2 = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            this.staLabel1 = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            ((System.ComponentModel.ISupportInitialize)(this.AccountGridLookupEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaxGridLookupEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CardGridLookupEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.JobGridLookupEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemGridLookupEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StdMoneyCalcEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PosOnlyMoneyCalcEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDateEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDateEdit.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationGridLookupEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActivityGridLookupEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemActivityGridLookupEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PayrollCategoryGridLookupEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryMemoEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPaymentSummaryReview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvPaymentSummaryReview)).BeginInit();
            this.pnlAmendment.SuspendLayout();
            this.SuspendLayout();
            // 
            // inplaceEditorRepository
            // 
            this.inplaceEditorRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.AccountGridLookupEditor,
            this.TaxGridLookupEditor,
            this.CardGridLookupEditor,
            this.JobGridLookupEditor,
            this.ItemGridLookupEditor,
            this.PayrollCategoryGridLookupEditor,
            this.StdMoneyCalcEdit,
            this.PosOnlyMoneyCalcEdit,
            this.repDateEdit,
            this.LocationGridLookupEditor,
            this.ItemActivityGridLookupEditor,
            this.ActivityGridLookupEditor,
            this.RepositoryMemoEdit});
            // 
            // lblPageTitle
            // 
            this.lblPageTitle.AutoSize = true;
            this.lblPageTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPageTitle.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblPageTitle.Location = new System.Drawing.Point(20, 20);
            this.lblPageTitle.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblPageTitle.Name = "lblPageTitle";
            this.lblPageTitle.Size = new System.Drawing.Size(265, 20);
            this.lblPageTitle.TabIndex = 8;
            this.lblPageTitle.Text = "Review the Payment Summaries";
            // 
            // btnSave
            // 
            this.btnSave.Appearance.Options.UseTextOptions = true;
            this.btnSave.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnSave.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(220, 224);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 23);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "&Save to PDF";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Appearance.Options.UseTextOptions = true;
            this.btnPrint.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnPrint.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrint.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnPrint.Location = new System.Drawing.Point(328, 224);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(169, 23);
            this.btnPrint.TabIndex = 13;
            this.btnPrint.Text = "&Print/Email Payment Summaries";
            this.btnPrint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // grdPaymentSummaryReview
            // 
            this.grdPaymentSummaryReview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdPaymentSummaryReview.ExternalRepository = this.inplaceEditorRepository;
            this.grdPaymentSummaryReview.Location = new System.Drawing.Point(20, 262);
            this.grdPaymentSummaryReview.MainView = this.grdvPaymentSummaryReview;
            this.grdPaymentSummaryReview.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.grdPaymentSummaryReview.Name = "grdPaymentSummaryReview";
            this.grdPaymentSummaryReview.Size = new System.Drawing.Size(490, 233);
            this.grdPaymentSummaryReview.TabIndex = 27;
            this.grdPaymentSummaryReview.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvPaymentSummaryReview});
            // 
            // grdvPaymentSummaryReview
            // 
            this.grdvPaymentSummaryReview.AllowStoreIsolateGridLayoutName = null;
            this.grdvPaymentSummaryReview.Appearance.EvenRow.BackColor = System.Drawing.Color.LightGray;
            this.grdvPaymentSummaryReview.AutoResizeBasedOnRows = false;
            this.grdvPaymentSummaryReview.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdColEmployee,
            this.grdColTaxFileNo});
            this.grdvPaymentSummaryReview.DrilldownColumnIndex = 1;
            this.grdvPaymentSummaryReview.GridControl = this.grdPaymentSummaryReview;
            this.grdvPaymentSummaryReview.HasCheckableColumn = true;
            this.grdvPaymentSummaryReview.HasDrilldownColumn = true;
            this.grdvPaymentSummaryReview.Name = "grdvPaymentSummaryReview";
            this.grdvPaymentSummaryReview.OptionsBehavior.FocusLeaveOnTab = true;
            this.grdvPaymentSummaryReview.OptionsCustomization.AllowFilter = false;
            this.grdvPaymentSummaryReview.OptionsCustomization.AllowQuickHideColumns = false;
            this.grdvPaymentSummaryReview.OptionsDetail.EnableMasterViewMode = false;
            this.grdvPaymentSummaryReview.OptionsHint.ShowColumnHeaderHints = false;
            this.grdvPaymentSummaryReview.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdvPaymentSummaryReview.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grdvPaymentSummaryReview.OptionsView.ShowGroupPanel = false;
            this.grdvPaymentSummaryReview.OptionsView.ShowIndicator = false;
            this.grdvPaymentSummaryReview.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.grdColEmployee, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.grdvPaymentSummaryReview.DrillDownClicked += new VALNEVIK.Huxley.UI.Controls.External.DrilldownClickedEventHandler(this.grdvPaymentSummaryReview_DrillDownClicked);
            this.grdvPaymentSummaryReview.CheckColumnCheckedChanged += new VALNEVIK.Huxley.UI.Controls.External.CheckedChangedEventHandler(this.grdvPaymentSummaryReview_CheckColumnCheckedChanged);
            // 
            // grdColEmployee
            // 
            this.grdColEmployee.AppearanceCell.Options.UseTextOptions = true;
            this.grdColEmployee.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.grdColEmployee.Caption = "Employee";
            this.grdColEmployee.FieldName = "EmployeeFullName";
            this.grdColEmployee.Name = "grdColEmployee";
            this.grdColEmployee.OptionsColumn.AllowEdit = false;
            this.grdColEmployee.OptionsColumn.AllowMove = false;
            this.grdColEmployee.OptionsColumn.ReadOnly = true;
            this.grdColEmployee.OptionsColumn.TabStop = false;
            this.grdColEmployee.Visible = true;
            this.grdColEmployee.VisibleIndex = 0;
            this.grdColEmployee.Width = 342;
            // 
            // grdColTaxFileNo
            // 
            this.grdColTaxFileNo.AppearanceCell.Options.UseTextOptions = true;
            this.grdColTaxFileNo.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.grdColTaxFileNo.Caption = "Tax File No.";
            this.grdColTaxFileNo.FieldName = "EmployeeTFN";
            this.grdColTaxFileNo.Name = "grdColTaxFileNo";
            this.grdColTaxFileNo.OptionsColumn.AllowEdit = false;
            this.grdColTaxFileNo.OptionsColumn.AllowMove = false;
            this.grdColTaxFileNo.OptionsColumn.AllowSize = false;
            this.grdColTaxFileNo.OptionsColumn.FixedWidth = true;
            this.grdColTaxFileNo.OptionsColumn.ReadOnly = true;
            this.grdColTaxFileNo.OptionsColumn.TabStop = false;
            this.grdColTaxFileNo.Visible = true;
            this.grdColTaxFileNo.VisibleIndex = 1;
            this.grdColTaxFileNo.Width = 130;
            // 
            // pnlAmendment
            // 
            this.pnlAmendment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlAmendment.Controls.Add(this.lnkLearnAbout);
            this.pnlAmendment.Controls.Add(this.lblAmendmentHeading);
            this.pnlAmendment.Controls.Add(this.radAmendedPaySummary);
            this.pnlAmendment.Controls.Add(this.radOriginalPaySummary);
            this.pnlAmendment.ForeColor = System.Drawing.SystemColors.InfoText;
            this.pnlAmendment.Location = new System.Drawing.Point(20, 111);
            this.pnlAmendment.Name = "pnlAmendment";
            this.pnlAmendment.Size = new System.Drawing.Size(477, 98);
            this.pnlAmendment.TabIndex = 30;
            // 
            // lnkLearnAbout
            // 
            this.lnkLearnAbout.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(36)))), ((int)(((byte)(123)))));
            this.lnkLearnAbout.AutoSize = true;
            this.lnkLearnAbout.BackColor = System.Drawing.Color.Transparent;
            this.lnkLearnAbout.CausesValidation = false;
            this.lnkLearnAbout.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(36)))), ((int)(((byte)(123)))));
            this.lnkLearnAbout.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(36)))), ((int)(((byte)(123)))));
            this.lnkLearnAbout.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(36)))), ((int)(((byte)(123)))));
            this.lnkLearnAbout.Location = new System.Drawing.Point(22, 71);
            this.lnkLearnAbout.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lnkLearnAbout.Name = "lnkLearnAbout";
            this.lnkLearnAbout.Size = new System.Drawing.Size(100, 13);
            this.lnkLearnAbout.TabIndex = 33;
            this.lnkLearnAbout.TabStop = true;
            this.lnkLearnAbout.Text = "About amendments";
            this.lnkLearnAbout.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLearnAbout_LinkClicked);
            // 
            // lblAmendmentHeading
            // 
            this.lblAmendmentHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmendmentHeading.Location = new System.Drawing.Point(3, 4);
            this.lblAmendmentHeading.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblAmendmentHeading.MaximumSize = new System.Drawing.Size(461, 15);
            this.lblAmendmentHeading.Name = "lblAmendmentHeading";
            this.lblAmendmentHeading.Size = new System.Drawing.Size(461, 15);
            this.lblAmendmentHeading.TabIndex = 32;
            this.lblAmendmentHeading.Text = "Have you already lodged payment summaries for the selected employees?";
            // 
            // radAmendedPaySummary
            // 
            this.radAmendedPaySummary.AutoSize = true;
            this.radAmendedPaySummary.Location = new System.Drawing.Point(6, 49);
            this.radAmendedPaySummary.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.radAmendedPaySummary.Name = "radAmendedPaySummary";
            this.radAmendedPaySummary.Size = new System.Drawing.Size(159, 17);
            this.radAmendedPaySummary.TabIndex = 31;
            this.radAmendedPaySummary.TabStop = true;
            this.radAmendedPaySummary.Text = "Yes, these are amendments";
            this.radAmendedPaySummary.UseVisualStyleBackColor = true;
            // 
            // radOriginalPaySummary
            // 
            this.radOriginalPaySummary.AutoSize = true;
            this.radOriginalPaySummary.Location = new System.Drawing.Point(6, 27);
            this.radOriginalPaySummary.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.radOriginalPaySummary.Name = "radOriginalPaySummary";
            this.radOriginalPaySummary.Size = new System.Drawing.Size(212, 17);
            this.radOriginalPaySummary.TabIndex = 30;
            this.radOriginalPaySummary.TabStop = true;
            this.radOriginalPaySummary.Text = "No, these are new payment summaries";
            this.radOriginalPaySummary.UseVisualStyleBackColor = true;
            this.radOriginalPaySummary.CheckedChanged += new System.EventHandler(this.radOriginalPaySummary_CheckedChanged);
            // 
            // lblMessage1
            // 
            this.lblMessage1.Location = new System.Drawing.Point(21, 51);
            this.lblMessage1.Margin = new System.Windows.Forms.Padding(0);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.Size = new System.Drawing.Size(444, 15);
            this.lblMessage1.TabIndex = 31;
            this.lblMessage1.Text = "Select the employees you\'re preparing payment summaries for. To review the amount" +
    "s";
            // 
            // lblMessage2
            // 
            this.lblMessage2.Location = new System.Drawing.Point(21, 87);
            this.lblMessage2.Margin = new System.Windows.Forms.Padding(0);
            this.lblMessage2.Name = "lblMessage2";
            this.lblMessage2.Size = new System.Drawing.Size(489, 13);
            this.lblMessage2.TabIndex = 32;
            this.lblMessage2.Text = "If the details are correct, print or email the payment summaries, or save them as" +
    " PDF files.";
            // 
            // staLabel1
            // 
            this.staLabel1.Location = new System.Drawing.Point(21, 66);
            this.staLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.staLabel1.Name = "staLabel1";
            this.staLabel1.Size = new System.Drawing.Size(444, 15);
            this.staLabel1.TabIndex = 33;
            this.staLabel1.Text = "and details, click the arrows.";
            // 
            // PaymentSummaryReview
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.staLabel1);
            this.Controls.Add(this.lblMessage2);
            this.Controls.Add(this.lblMessage1);
            this.Controls.Add(this.pnlAmendment);
            this.Controls.Add(this.grdPaymentSummaryReview);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblPageTitle);
            this.FormProperties.ShowToolStrip = true;
            this.Name = "PaymentSummaryReview";
            this.PageText = "Review the Payment Summaries";
            this.Size = new System.Drawing.Size(530, 515);
            this.WindowHelpContextID = 6;
            this.WindowHelpID = VALNEVIK.Huxley.UI.API.Base.WindowID.PaymentSummaryReview;
            ((System.ComponentModel.ISupportInitialize)(this.AccountGridLookupEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaxGridLookupEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CardGridLookupEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.JobGridLookupEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemGridLookupEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StdMoneyCalcEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PosOnlyMoneyCalcEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDateEdit.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationGridLookupEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActivityGridLookupEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemActivityGridLookupEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PayrollCategoryGridLookupEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryMemoEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPaymentSummaryReview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvPaymentSummaryReview)).EndInit();
            this.pnlAmendment.ResumeLayout(false);
            this.pnlAmendment.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private VALNEVIK.Huxley.UI.Controls.Standard.StaLabel lblPageTitle;
        private VALNEVIK.Huxley.UI.Controls.External.ExtSimpleButton btnSave;
        private VALNEVIK.Huxley.UI.Controls.External.ExtSimpleButton btnPrint;
        private VALNEVIK.Huxley.UI.Controls.External.ExtGridControl grdPaymentSummaryReview;
        private VALNEVIK.Huxley.UI.Controls.External.ExtGridView grdvPaymentSummaryReview;
        private VALNEVIK.Huxley.UI.Controls.External.ExtGridColumn grdColEmployee;
        private VALNEVIK.Huxley.UI.Controls.External.ExtGridColumn grdColTaxFileNo;
        private System.Windows.Forms.Panel pnlAmendment;
        private VALNEVIK.Huxley.UI.Controls.Standard.StaRadioButton radAmendedPaySummary;
        private VALNEVIK.Huxley.UI.Controls.Standard.StaRadioButton radOriginalPaySummary;
        private VALNEVIK.Huxley.UI.Controls.Standard.StaLabel lblMessage1;
        private VALNEVIK.Huxley.UI.Controls.Standard.StaLabel lblAmendmentHeading;
        private VALNEVIK.Huxley.UI.Controls.Standard.StaLinkLabel lnkLearnAbout;
        private VALNEVIK.Huxley.UI.Controls.Standard.StaLabel lblMessage2;
        private VALNEVIK.Huxley.UI.Controls.Standard.StaLabel staLabel1;

        /// <summary>
        /// The explicit interface member forwards to the base class's ReinjectParentData.
        /// </summary>
        void IAllowReinjectOfData.ReinjectParentData(IController controller)
        {
            base.ReinjectParentData(controller);
        }
    }
}
