/*
 * Shows each employee's reportable employer super amount in a grid on a wizard page. The user can
 * overwrite an amount, revert one row, or reset every row to the controller's generated amount.
 * Activating the page clears a dirty flag, rebinds the grid to the controller's
 * EmployeePaymentSummarySuper list, recalculates and repaints. Edits, drill-downs, linking
 * categories, reverts and Reset All set that flag, and leaving the page saves through the
 * controller only while it is set. A failed save while moving to the fringe benefit page keeps the
 * user here. Mouse movement over a row whose amount differs from the generated one shows a tooltip
 * with both figures.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using VALNEVIK.ARLive.UI.PaymentSummaries.Controllers;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.Controls;
using VALNEVIK.Huxley.UI.Forms.BaseForms;
using VALNEVIK.Huxley.UI.Model.Facades.Cards;
using VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries;
using VALNEVIK.Huxley.UI.Resources;
using VALNEVIK.Huxley.UI.Controls.External;
using VALNEVIK.Huxley.UI.Controls.Standard;
using VALNEVIK.Huxley.ApplicationServices.Container.API;


namespace VALNEVIK.ARLive.UI.PaymentSummaries.Forms
{
    /// <summary>
    /// Allow users to review and adjust reportable employer super amounts
    /// </summary>
    public class PaymentSummaryReportableEmployerSuper : BaseViewWizardPage, IAllowReinjectOfData
    {
        #region Methods

        /// <summary>
        /// Last tooltip text shown, so MouseMove rebuilds the hint only when the text for the row
        /// under the pointer changes.
        /// </summary>
        private string _toolTipText = String.Empty;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <remarks>
        /// This class represents a non form level class positioned on top of another window.
        /// In this class please do not directly use any method calls that are normally available on the form like this.TopLevelControl, etc. or events like this.Load, etc.
        /// </remarks>
        public PaymentSummaryReportableEmployerSuper()
        {
            // Must run before the handler below is attached, because it creates the grid view.
            InitializeComponent();

            //Add Event Handler for monitoring when user manually changes value in super
            this.grdvReportableEmployerSuper.CellValueChanged += MainView_CellValueChanged;
        }

        /// <summary>
        /// Only edits in the super amount column mark the page dirty; the check column's revert
        /// handlers set the flag themselves through RevertAmount.
        /// </summary>
        private void MainView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column == this.grdColSuperContributions)
            {
                _superValueGotChangedManually = true;
            }
        }

        /// <summary>
        /// The Controller attached to this screen.
        /// </summary>
        public PaymentSummaryController Controller
        {
            // A hard cast, so a base controller of any other type throws InvalidCastException
            // here.
            get {return (PaymentSummaryController)base.Controller;}
        }

        /// <summary>
        /// Setup any container state/variables here.
        /// </summary>
        protected override void SetupContainer()
        {
            grdvReportableEmployerSuper.SuppressValidationRules = false;
        }

        /// <summary>
        /// Dirty flag read by OnPageLeaving to decide whether to save; cleared on each activation.
        /// </summary>
        bool _superValueGotChangedManually = false;
        /// <summary>
        /// Invokes the base method and then initiates a few screen specific 
        /// actions.
        /// </summary>
        public override void OnPageActivated(PageActivatedEventArgs args = null)
        {
            // we are refreshing the category data just in case the are new ones since we were here last
            _superValueGotChangedManually = false;
            // Bind first so the grid shows the controller's list, then regenerate amounts into it,
            // then repaint so the regenerated values appear.
            BindContainerSuper();
            this.Controller.CalculateReportableEmployerSuper();
            this.grdvReportableEmployerSuper.RefreshData();
        }

        /// <summary>
        /// Binds the data to the container/screen.
        /// </summary>
        public void BindContainerSuper()
        {
            // The grid is bound to the controller's own list, so grid edits, RevertAmount and
            // Reset All all change the objects the controller later saves.
            this.grdReportableEmployerSuper.DataSource = Controller.EmployeePaymentSummarySuper;
        }

        private void grdvReportableEmployerSuper_DrillDownClicked(object sender, DrilldownClickedArgs e)
        {
            // Rows that are not UIEmployeePaymentSummary, including null, are ignored and leave
            // the flag unchanged.
            UIEmployeePaymentSummary employeeSummary = e.ClickedRow as UIEmployeePaymentSummary;
            if (employeeSummary == null)
            {
                return;
            }
            // Set before the card opens, so the next page leave saves even if no grid cell was
            // edited.
            _superValueGotChangedManually = true;
            LaunchEmployeeDetail(employeeSummary);
        }

        /// <summary>
        /// Launches the Employee detail form.
        /// </summary>
        private void LaunchEmployeeDetail(UIEmployeePaymentSummary employeeSummary)
        {
            if (employeeSummary != null)
            {
                // Opens the employee's card for add/update, passing CardType.Employee as the extra
                // argument.
                EntityInfo entityInfo = new EntityInfo(typeof(UICard), employeeSummary.EmployeeId, EditMode.ADD_UPDATE, new object[] { CardType.Employee });
                this.UIViewPresenter.ShowUIView(UIViewType.CardDetails, entityInfo);

            }
        }

        private void btnLinkSuperCategories_Click(object sender, EventArgs e)
        {
            // Warnings are off for both the save and the dialog and are turned back on at the end,
            // whether or not the save succeeded. The save passes false, so no warning about
            // non-zero lines appears here.
            _superValueGotChangedManually = true;
            SetWarningInChildren(false);
            // The link dialog opens only after the current amounts are saved.
            if (PerformAction(o => SavePaymentSummaryEmployeeData(false), null))
            {
                EntityInfo entityInfo = new EntityInfo(typeof(LinkSuperannuationCategories), null, EditMode.ADD_UPDATE, this.Controller.Context.GetContainerObject());
                IPaymentSummaryAssistantContainer container = this.UIViewPresenter.ShowUIViewDialog(UIViewType.PAYMENT_SUMMARY_SUPER_LINK, entityInfo) as IPaymentSummaryAssistantContainer;
                // A non-null container from the dialog triggers a reload, rebind and
                // recalculation, the same sequence as OnPageActivated. Any other result leaves the
                // grid as it was.
                if (container != null)
                {
                    this.Controller.RefreshBasicData(container);
                    BindContainerSuper();
                    this.Controller.CalculateReportableEmployerSuper();
                    this.grdvReportableEmployerSuper.RefreshData();
                }
            }
            SetWarningInChildren(true);
        }

        /// <summary>
        /// Set by OnFormClosing. While true, page leaving skips the non-zero warning and never
        /// cancels, and HandlePerformActionException reports every exception as handled.
        /// </summary>
        public bool FormClosing = false;
        /// <summary>
        /// Tell the form the window is closing to suppress errors about
        /// any unsaved data from being saved.
        /// </summary>
        public override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            this.FormClosing = true;
        }
        public override void OnPageLeaving(PageLeavingEventArgs args)
        {
            SetWarningInChildren(false);
            //if the user has pressed save, then dont warn them about extraneous non-zero values..in this case the save will do the save of this sheet
            //also, if the new page is the page that we dont need to worry about warning about, then also avoid the warning
            bool warnAboutNonZeroLines = !FormClosing && (args.ActivatingPage is PaymentSummaryReportableFringeBenefit);
            // The save runs only when something may have changed on this page: a grid edit, a
            // drill-down, Link Superannuation Categories, a row's revert or Reset All. Any of these
            // sets the flag, and OnPageActivated clears it again.
            if (_superValueGotChangedManually)
            {
                // With the flag clear, no save runs and the move always proceeds.
                if (!PerformAction(o => SavePaymentSummaryEmployeeData(warnAboutNonZeroLines), null))
                {
                    if (!FormClosing)
                    {
                        // Cancelling needs an exact type match, so a subclass of the fringe
                        // benefit page makes the warning true above but is not cancelled here.
                        if (args.ActivatingPage.GetType() == typeof(PaymentSummaryReportableFringeBenefit))
                        {
                            //cancels out of the save, go back to "special super page" (this page) and dont move forward to "fringe benefit page")
                            args.Cancel = true;
                        }
                    }
                }
            }
            SetWarningInChildren(true);
        }

        private bool SavePaymentSummaryEmployeeData(bool warnAboutNonZeroLines)
        {
            // Returns true after the controller call returns; what happens when the call throws is
            // left to PerformAction and HandlePerformActionException.
            Controller.SavePaymentSummaryReportableEmployeeSuperData(warnAboutNonZeroLines);
            return true;
        }

        protected override bool HandlePerformActionException(Exception exception)
        {
            // While closing, every exception counts as handled without reaching the base handler.
            return this.FormClosing || base.HandlePerformActionException(exception);
        }

        private void grdReportableEmployerSuper_KeyUp(object sender, KeyEventArgs e)
        {
            // Reverts only when the focused column's Name is the literal "grdColAmountChanged", so
            // renaming that column breaks this shortcut.
            if (e.KeyCode == Keys.Space && grdvReportableEmployerSuper.FocusedColumn.Name == "grdColAmountChanged")
            {
                RevertAmount(CurrentlySelected);
            }
        }

        private void repositoryItemCheckEdit_Click(object sender, EventArgs e)
        {
            // Clicking the check editor in the amount-changed column reverts the selected row.
            RevertAmount(CurrentlySelected);
        }

        private void repositoryItemCheckEdit_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                RevertAmount(CurrentlySelected);
            }
        }

        public UIEmployeePaymentSummary CurrentlySelected
        {
            get
            {
                // The selected row's bound object, typed as UIEmployeePaymentSummary.
                return grdReportableEmployerSuper.GetSelectedItem<UIEmployeePaymentSummary>();
            }
        }

        private void RevertAmount(UIEmployeePaymentSummary currentlySelected)
        {
            _superValueGotChangedManually = true;
            // The generated amount is recalculated for this row alone before it is copied over the
            // user's value. For example, generated 1,200 and user 1,500 leaves 1,200.
            Controller.CalculateRegeneratedAmountsSuperPageSingle(currentlySelected);
            currentlySelected.SuperannuationAmount = currentlySelected.SuperannuationGeneratedAmount;
            this.grdReportableEmployerSuper.RefreshDataSource(); // show the change of results vs existing
            // Focus moves back to the amount column and its editor opens, so the user can type a
            // new value straight after reverting.
            this.grdvReportableEmployerSuper.FocusedColumn = grdColSuperContributions;
            this.grdvReportableEmployerSuper.ShowEditor();
        }

        private void btnResetAll_Click(object sender, EventArgs e)
        {
            _superValueGotChangedManually = true;
            // set any existing user-altered values back to the generated amount for all records
            Controller.CalculateReportableEmployerSuper(); // regenerate them just in case date range changed
            foreach (var employeeSuper in Controller.EmployeePaymentSummarySuper)
            {
                employeeSuper.SuperannuationAmount = employeeSuper.SuperannuationGeneratedAmount;
            }
            this.grdReportableEmployerSuper.RefreshDataSource();
        }

        private void grdReportableEmployerSuper_MouseMove(object sender, MouseEventArgs e)
        {
            grdReportableEmployerSuper.ToolTipController = toolTipControllerGrid;
            System.Drawing.Point pt = grdReportableEmployerSuper.PointToScreen(new System.Drawing.Point());
            // Hit-tests by subtracting the grid's screen origin from the screen mouse position,
            // which gives grid-client coordinates.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = grdvReportableEmployerSuper.CalcHitInfo(Control.MousePosition.X - pt.X, Control.MousePosition.Y - pt.Y);
            string toolTipHeader = string.Empty, toolTipText = string.Empty;
            if (info.InRow)
            {
                var summary = grdvReportableEmployerSuper.GetRow(info.RowHandle) as UIEmployeePaymentSummary;
                // Example: generated 1,200 and amount 1,500 gives "Calculated: $1,200.00" and
                // "Manual Adjustment: $300.00"; a row below its generated value shows a negative
                // adjustment.
                if (summary != null && summary.SuperannuationAmount != summary.SuperannuationGeneratedAmount)
                {
                    toolTipHeader = summary.EmployeeFullName;
                    toolTipText = String.Format("Calculated: ${0:n2}", summary.SuperannuationGeneratedAmount) + "\r\n" + String.Format("Manual Adjustment: ${0:n2}", (summary.SuperannuationAmount - summary.SuperannuationGeneratedAmount));
                }
                else
                {
                    toolTipHeader = "";
                    toolTipText = "";
                }
            }
            // Outside any row the text stays empty, so moving off a changed row shows an empty
            // hint once. After that, nothing is rebuilt until the text differs again.
            if (toolTipText != _toolTipText)
            {
                toolTipControllerGrid.HideHint();
                // Builds a fresh SuperTip with the row's name as title and the two amounts as
                // content, then stores the text for the next comparison.
                DevExpress.Utils.ToolTipControllerShowEventArgs args = new DevExpress.Utils.ToolTipControllerShowEventArgs();
                DevExpress.Utils.SuperToolTip superToolTip = new DevExpress.Utils.SuperToolTip();
                DevExpress.Utils.SuperToolTipSetupArgs setupArgs = new DevExpress.Utils.SuperToolTipSetupArgs();
                setupArgs.Title.Text = toolTipHeader;
                setupArgs.Contents.Text = toolTipText;
                superToolTip.Setup(setupArgs);
                args.SuperTip = superToolTip;
                args.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
                toolTipControllerGrid.ShowHint(args);
                _toolTipText = toolTipText;
            }
        }

        private void grdvReportableEmployerSuper_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            if (e.FocusedColumn == grdColSuperContributions)
            {
                var calcEdit = e.FocusedColumn.ColumnEdit as DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit;
                if (calcEdit != null)
                {
                    // Combines the column's display format ("c0" as set in the designer) and the
                    // editor's mask, so the calculator's precision follows them each time the
                    // amount column gains focus.
                    var fmt = e.FocusedColumn.DisplayFormat.FormatString.ToUpper();
                    var mask = calcEdit.Mask.EditMask;

                    int decPlaces = ControlUtilities.GetDecimalPrecisionForDisplay(fmt, mask);
                    calcEdit.Precision = decPlaces;

                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the tooltip controller, then the base
            // page.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer Code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaymentSummaryReportableEmployerSuper));
            this.lblPageMessage2 = new StaLabel();
            this.lblPageMessage = new StaLabel();
            this.lblPageTitle = new StaLabel();
            this.btnLinkSuperCategories = new ExtSimpleButton();
            this.btnResetAll = new ExtSimpleButton();
            this.grdReportableEmployerSuper = new ExtGridControl();
            this.grdvReportableEmployerSuper = new ExtGridView();
            this.grdColEmployee = new ExtGridColumn();
            this.grdColSuperContributions = new ExtGridColumn();
            this.grdColAmountChanged = new ExtGridColumn();
            this.repositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.toolTipControllerGrid = new DevExpress.Utils.ToolTipController(this.components);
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
            ((System.ComponentModel.ISupportInitialize)(this.grdReportableEmployerSuper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvReportableEmployerSuper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).BeginInit();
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
            // lblPageMessage2
            // 
            this.lblPageMessage2.Location = new System.Drawing.Point(20, 99);
            this.lblPageMessage2.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblPageMessage2.Name = "lblPageMessage2";
            this.lblPageMessage2.Size = new System.Drawing.Size(456, 29);
            this.lblPageMessage2.TabIndex = 7;
            this.lblPageMessage2.Text = "For details about how to complete this window, click the help button. For informa" +
    "tion about reportable superannuation, contact the ATO.";
            // 
            // lblPageMessage
            // 
            this.lblPageMessage.Location = new System.Drawing.Point(20, 55);
            this.lblPageMessage.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblPageMessage.Name = "lblPageMessage";
            this.lblPageMessage.Size = new System.Drawing.Size(456, 41);
            this.lblPageMessage.TabIndex = 6;
            this.lblPageMessage.Text = resources.GetString("lblPageMessage.Text");
            // 
            // lblPageTitle
            // 
            this.lblPageTitle.AutoSize = true;
            this.lblPageTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPageTitle.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblPageTitle.Location = new System.Drawing.Point(20, 20);
            this.lblPageTitle.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblPageTitle.Name = "lblPageTitle";
            this.lblPageTitle.Size = new System.Drawing.Size(230, 20);
            this.lblPageTitle.TabIndex = 5;
            this.lblPageTitle.Text = "Reportable Employer Super";
            // 
            // btnLinkSuperCategories
            // 
            this.btnLinkSuperCategories.Appearance.Options.UseTextOptions = true;
            this.btnLinkSuperCategories.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnLinkSuperCategories.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btnLinkSuperCategories.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLinkSuperCategories.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnLinkSuperCategories.Location = new System.Drawing.Point(328, 134);
            this.btnLinkSuperCategories.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.btnLinkSuperCategories.Name = "btnLinkSuperCategories";
            this.btnLinkSuperCategories.Size = new System.Drawing.Size(170, 23);
            this.btnLinkSuperCategories.TabIndex = 12;
            this.btnLinkSuperCategories.Text = "Link &Superannuation Categories";
            this.btnLinkSuperCategories.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLinkSuperCategories.Click += new System.EventHandler(this.btnLinkSuperCategories_Click);
            // 
            // btnResetAll
            // 
            this.btnResetAll.Appearance.Options.UseTextOptions = true;
            this.btnResetAll.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnResetAll.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btnResetAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnResetAll.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnResetAll.Location = new System.Drawing.Point(244, 134);
            this.btnResetAll.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.btnResetAll.Name = "btnResetAll";
            this.btnResetAll.Size = new System.Drawing.Size(75, 23);
            this.btnResetAll.TabIndex = 11;
            this.btnResetAll.Text = "&Reset All";
            this.btnResetAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnResetAll.Click += new System.EventHandler(this.btnResetAll_Click);
            // 
            // grdReportableEmployerSuper
            // 
            this.grdReportableEmployerSuper.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdReportableEmployerSuper.ExternalRepository = this.inplaceEditorRepository;
            this.grdReportableEmployerSuper.Location = new System.Drawing.Point(20, 172);
            this.grdReportableEmployerSuper.MainView = this.grdvReportableEmployerSuper;
            this.grdReportableEmployerSuper.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.grdReportableEmployerSuper.Name = "grdReportableEmployerSuper";
            this.grdReportableEmployerSuper.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit});
            this.grdReportableEmployerSuper.Size = new System.Drawing.Size(490, 323);
            this.grdReportableEmployerSuper.TabIndex = 25;
            this.grdReportableEmployerSuper.ToolTipController = this.toolTipControllerGrid;
            this.grdReportableEmployerSuper.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvReportableEmployerSuper});
            this.grdReportableEmployerSuper.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grdReportableEmployerSuper_MouseMove);
            // 
            // grdvReportableEmployerSuper
            // 
            this.grdvReportableEmployerSuper.AllowStoreIsolateGridLayoutName = null;
            this.grdvReportableEmployerSuper.Appearance.EvenRow.BackColor = System.Drawing.Color.LightGray;
            this.grdvReportableEmployerSuper.AutoResizeBasedOnRows = false;
            this.grdvReportableEmployerSuper.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdColEmployee,
            this.grdColSuperContributions,
            this.grdColAmountChanged});
            this.grdvReportableEmployerSuper.GridControl = this.grdReportableEmployerSuper;
            this.grdvReportableEmployerSuper.HasDrilldownColumn = true;
            this.grdvReportableEmployerSuper.Name = "grdvReportableEmployerSuper";
            this.grdvReportableEmployerSuper.OptionsBehavior.FocusLeaveOnTab = true;
            this.grdvReportableEmployerSuper.OptionsCustomization.AllowFilter = false;
            this.grdvReportableEmployerSuper.OptionsCustomization.AllowQuickHideColumns = false;
            this.grdvReportableEmployerSuper.OptionsDetail.EnableMasterViewMode = false;
            this.grdvReportableEmployerSuper.OptionsHint.ShowColumnHeaderHints = false;
            this.grdvReportableEmployerSuper.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdvReportableEmployerSuper.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grdvReportableEmployerSuper.OptionsView.ShowGroupPanel = false;
            this.grdvReportableEmployerSuper.OptionsView.ShowIndicator = false;
            this.grdvReportableEmployerSuper.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.grdColEmployee, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.grdvReportableEmployerSuper.DrillDownClicked += new DrilldownClickedEventHandler(this.grdvReportableEmployerSuper_DrillDownClicked);
            this.grdvReportableEmployerSuper.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.grdvReportableEmployerSuper_FocusedColumnChanged);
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
            this.grdColEmployee.Width = 150;
            // 
            // grdColSuperContributions
            // 
            this.grdColSuperContributions.AppearanceCell.Options.UseTextOptions = true;
            this.grdColSuperContributions.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.grdColSuperContributions.Caption = "Reportable Employer Superannuation Contributions";
            this.grdColSuperContributions.ColumnEdit = this.PosOnlyMoneyCalcEdit;
            this.grdColSuperContributions.DisplayFormat.FormatString = "c0";
            this.grdColSuperContributions.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.grdColSuperContributions.FieldName = "SuperannuationAmount";
            this.grdColSuperContributions.Name = "grdColSuperContributions";
            this.grdColSuperContributions.OptionsColumn.AllowMove = false;
            this.grdColSuperContributions.OptionsColumn.AllowSize = false;
            this.grdColSuperContributions.OptionsColumn.FixedWidth = true;
            this.grdColSuperContributions.Visible = true;
            this.grdColSuperContributions.VisibleIndex = 1;
            this.grdColSuperContributions.Width = 290;
            // 
            // grdColAmountChanged
            // 
            this.grdColAmountChanged.AppearanceCell.Options.UseTextOptions = true;
            this.grdColAmountChanged.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.grdColAmountChanged.ColumnEdit = this.repositoryItemCheckEdit;
            this.grdColAmountChanged.FieldName = "HasUserChangedSuperAmount";
            this.grdColAmountChanged.Name = "grdColAmountChanged";
            this.grdColAmountChanged.OptionsColumn.AllowMove = false;
            this.grdColAmountChanged.OptionsColumn.AllowSize = false;
            this.grdColAmountChanged.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.grdColAmountChanged.OptionsColumn.FixedWidth = true;
            this.grdColAmountChanged.OptionsColumn.ShowCaption = false;
            this.grdColAmountChanged.OptionsColumn.TabStop = false;
            this.grdColAmountChanged.Visible = true;
            this.grdColAmountChanged.VisibleIndex = 2;
            this.grdColAmountChanged.Width = 25;
            // 
            // repositoryItemCheckEdit
            // 
            this.repositoryItemCheckEdit.AutoHeight = false;
            this.repositoryItemCheckEdit.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style16;
            this.repositoryItemCheckEdit.Name = "repositoryItemCheckEdit";
            this.repositoryItemCheckEdit.PictureChecked = ((System.Drawing.Image)(resources.GetObject("repositoryItemCheckEdit.PictureChecked")));
            this.repositoryItemCheckEdit.Click += new System.EventHandler(this.repositoryItemCheckEdit_Click);
            this.repositoryItemCheckEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.repositoryItemCheckEdit_KeyUp);
            // 
            // toolTipControllerGrid
            // 
            this.toolTipControllerGrid.ShowBeak = true;
            this.toolTipControllerGrid.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // PaymentSummaryReportableEmployerSuper
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdReportableEmployerSuper);
            this.Controls.Add(this.btnLinkSuperCategories);
            this.Controls.Add(this.btnResetAll);
            this.Controls.Add(this.lblPageMessage2);
            this.Controls.Add(this.lblPageMessage);
            this.Controls.Add(this.lblPageTitle);
            this.FormProperties.ShowToolStrip = true;
            this.Name = "PaymentSummaryReportableEmployerSuper";
            this.PageText = "Reportable Employer Super";
            this.Size = new System.Drawing.Size(530, 515);
            this.WindowHelpContextID = 4;
            this.WindowHelpID = VALNEVIK.Huxley.UI.API.Base.WindowID.PaymentSummaryReportableEmployerSuper;
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grdReportableEmployerSuper_KeyUp);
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
            ((System.ComponentModel.ISupportInitialize)(this.grdReportableEmployerSuper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvReportableEmployerSuper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        void IAllowReinjectOfData.ReinjectParentData(IController controller)
        {
            // Explicit interface implementation that only forwards to the base page's method.
            base.ReinjectParentData(controller);
        }

        #region Controls/Fields

        private StaLabel lblPageMessage2;
        private StaLabel lblPageMessage;
        private StaLabel lblPageTitle;
        private ExtSimpleButton btnLinkSuperCategories;
        private ExtSimpleButton btnResetAll;
        private ExtGridControl grdReportableEmployerSuper;
        private ExtGridView grdvReportableEmployerSuper;
        private ExtGridColumn grdColEmployee;
        /// <summary>
        /// Bound to SuperannuationAmount with a positive-only money editor; compared by reference
        /// in the cell-changed and focus handlers.
        /// </summary>
        private ExtGridColumn grdColSuperContributions;
        /// <summary>
        /// Bound to HasUserChangedSuperAmount; its check editor triggers RevertAmount rather than
        /// editing the value.
        /// </summary>
        private ExtGridColumn grdColAmountChanged;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit;
        /// <summary>
        /// Assigned to the grid again on every mouse move before the hit test.
        /// </summary>
        private DevExpress.Utils.ToolTipController toolTipControllerGrid;

        #endregion
    }
}
