/*
 * A WinForms view for choosing which employees' payment summaries to print and how many copies of
 * each. Callers read the user's choices back through GetEmployeePaymentSummaryToPrint, which uses
 * the grid's checked rows, and GetNumberOfCopiesToPrint, which uses the copies spin edit. Data
 * enters through UpdateItems, which hands the list to the PrintPaymentSummaryController and binds
 * the grid to the list the controller returns. The controller also sets the OK button's state,
 * which is refreshed after each rebind and each check change in the grid.
 */
namespace VALNEVIK.ARLive.UI.PaymentSummaries.Forms
{
    using System.Collections.Generic;
    using System.ComponentModel;

    using VALNEVIK.ARLive.UI.PaymentSummaries.Controllers;
    using VALNEVIK.ARLive.UI.PaymentSummaries.Models;
    using VALNEVIK.Huxley.UI.Controls.External;
    using VALNEVIK.Huxley.UI.Forms.BaseForms;
    using VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries;

    using DevExpress.Utils;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Views.Grid;

    /// <summary>
    /// The print payment summary view.
    /// </summary>
    [ToolboxItem(true)]
    public class PrintPaymentSummary : BaseViewContainer
    {
        #region Fields

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Bound in UpdateItems to the controller's employee list; its main view is
        /// grdvPrintPaymentSummary.
        /// </summary>
        private VALNEVIK.Huxley.UI.Controls.External.ExtGridControl grdPrintPaymentSummary;

        /// <summary>
        /// Has a checkable column and sorts rows by employee name ascending; a check change raises
        /// CheckColumnCheckedChanged.
        /// </summary>
        private VALNEVIK.Huxley.UI.Controls.External.ExtGridView grdvPrintPaymentSummary;

        private VALNEVIK.Huxley.UI.Controls.External.ExtGridColumn colEmployeeName;

        /// <summary>
        /// Copy count; InitializeComponent sets its minimum and starting value to 1 and formats it
        /// as a whole number.
        /// </summary>
        private VALNEVIK.Huxley.UI.Controls.External.ExtSpinEdit numPrintCopies;

        private VALNEVIK.Huxley.UI.Controls.Standard.StaLabel lblCopiesOfEachSelectedCheque;

        private VALNEVIK.Huxley.UI.Controls.Standard.StaLabel lblPrintCopies;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PrintPaymentSummary"/> class.
        /// </summary>
        public PrintPaymentSummary()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Properties

        #region Public Properties

        /// <summary>
        /// Gets the controller.
        /// </summary>
        public new PrintPaymentSummaryController Controller
        {
            get
            {
                // The new modifier hides the base property with a typed one; the cast throws
                // InvalidCastException if the assigned controller is of another type.
                return (PrintPaymentSummaryController)base.Controller;
            }
        }

        #endregion

        #endregion

        #region Public Methods

        /// <summary>
        /// Gets the payment summaries to print.
        /// </summary>
        /// <returns>Returns the payment summaries to print.</returns>
        public IEnumerable<UIEmployeePaymentSummary> GetEmployeePaymentSummaryToPrint()
        {
            // Returns only the rows the user has checked, read as Employee items; the controller
            // turns them into ordered payment summaries.
            var employees = grdvPrintPaymentSummary.GetCheckedRows<Employee>();

            return this.Controller.GetCheckedOrderedPaymentSummaries(employees);
        }

        /// <summary>
        /// Gets the number of copies to print
        /// </summary>
        /// <returns>Returns the number of copies to print.</returns>
        public int GetNumberOfCopiesToPrint()
        {
            // The spin edit holds a decimal, so the value is cast to int for the caller.
            return (int)this.numPrintCopies.ValueSafe;
        }

        /// <summary>
        /// Brings the control up to date with its data source
        /// </summary>
        public void UpdateItems(IList<UIEmployeePaymentSummary> newList)
        {
            this.Controller.SetOriginalSource(newList);

            // Runs after SetOriginalSource so the controller already holds newList when asked for
            // the list to bind.
            this.grdPrintPaymentSummary.DataSource = this.Controller.GetEmployeeListToBind();

            // Refreshed after rebinding so the button state matches the newly bound rows.
            this.Controller.UpdateOkButtonState();
        }

        /// <summary>
        /// Updates the state of the OK button.
        /// </summary>
        public void UpdateOkButtonState()
        {
            this.Controller.UpdateOkButtonState();
        }

        #endregion

        #region Methods

        #region Protected Methods

        /// <summary>
        /// Clean up any resources being used. 
        /// </summary>
        /// <param name="disposing">Whether or not to dispose of managed resources. </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                // The null check skips disposal when no designer components were created.
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Handles the check column for the payment summary data checked changed event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="CheckedChangedArgs"/> instance containing the event data.</param>
        private void grdvPrintPaymentSummary_CheckColumnCheckedChanged(object sender, CheckedChangedArgs e)
        {
            // Each check or uncheck in the grid re-evaluates the state of the Print (OK) button.
            this.UpdateOkButtonState();
        }

        #endregion

        #endregion

        #region Private Methods

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            this.grdPrintPaymentSummary = new VALNEVIK.Huxley.UI.Controls.External.ExtGridControl();
            this.grdvPrintPaymentSummary = new VALNEVIK.Huxley.UI.Controls.External.ExtGridView();
            this.colEmployeeName = new VALNEVIK.Huxley.UI.Controls.External.ExtGridColumn();
            this.numPrintCopies = new VALNEVIK.Huxley.UI.Controls.External.ExtSpinEdit();
            this.lblCopiesOfEachSelectedCheque = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            this.lblPrintCopies = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrintPaymentSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvPrintPaymentSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPrintCopies.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grdPrintPaymentSummary
            // 
            this.grdPrintPaymentSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdPrintPaymentSummary.Location = new System.Drawing.Point(20, 120);
            this.grdPrintPaymentSummary.MainView = this.grdvPrintPaymentSummary;
            this.grdPrintPaymentSummary.Margin = new System.Windows.Forms.Padding(0);
            this.grdPrintPaymentSummary.Name = "grdPrintPaymentSummary";
            this.grdPrintPaymentSummary.Size = new System.Drawing.Size(710, 260);
            this.grdPrintPaymentSummary.TabIndex = 5;
            this.grdPrintPaymentSummary.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvPrintPaymentSummary});
            // 
            // grdvPrintPaymentSummary
            // 
            this.grdvPrintPaymentSummary.AllowStoreIsolateGridLayoutName = null;
            this.grdvPrintPaymentSummary.Appearance.EvenRow.BackColor = System.Drawing.Color.LightGray;
            this.grdvPrintPaymentSummary.AutoResizeBasedOnRows = false;
            this.grdvPrintPaymentSummary.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colEmployeeName});
            this.grdvPrintPaymentSummary.DrilldownColumnIndex = 1;
            this.grdvPrintPaymentSummary.GridControl = this.grdPrintPaymentSummary;
            this.grdvPrintPaymentSummary.HasCheckableColumn = true;
            this.grdvPrintPaymentSummary.Name = "grdvPrintPaymentSummary";
            this.grdvPrintPaymentSummary.OptionsBehavior.FocusLeaveOnTab = true;
            this.grdvPrintPaymentSummary.OptionsCustomization.AllowFilter = false;
            this.grdvPrintPaymentSummary.OptionsCustomization.AllowQuickHideColumns = false;
            this.grdvPrintPaymentSummary.OptionsDetail.EnableMasterViewMode = false;
            this.grdvPrintPaymentSummary.OptionsHint.ShowColumnHeaderHints = false;
            this.grdvPrintPaymentSummary.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdvPrintPaymentSummary.OptionsView.EnableAppearanceEvenRow = true;
            this.grdvPrintPaymentSummary.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grdvPrintPaymentSummary.OptionsView.ShowGroupPanel = false;
            this.grdvPrintPaymentSummary.OptionsView.ShowIndicator = false;
            this.grdvPrintPaymentSummary.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colEmployeeName, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.grdvPrintPaymentSummary.CheckColumnCheckedChanged += new VALNEVIK.Huxley.UI.Controls.External.CheckedChangedEventHandler(this.grdvPrintPaymentSummary_CheckColumnCheckedChanged);
            // 
            // colEmployeeName
            // 
            this.colEmployeeName.AppearanceCell.Options.UseTextOptions = true;
            this.colEmployeeName.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colEmployeeName.AppearanceHeader.Options.UseTextOptions = true;
            this.colEmployeeName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colEmployeeName.Caption = "Employee";
            this.colEmployeeName.FieldName = "EmployeeName";
            this.colEmployeeName.MinWidth = 180;
            this.colEmployeeName.Name = "colEmployeeName";
            this.colEmployeeName.OptionsColumn.AllowEdit = false;
            this.colEmployeeName.OptionsColumn.AllowMove = false;
            this.colEmployeeName.OptionsFilter.ImmediateUpdateAutoFilter = false;
            this.colEmployeeName.Visible = true;
            this.colEmployeeName.VisibleIndex = 0;
            this.colEmployeeName.Width = 241;
            // 
            // numPrintCopies
            // 
            this.numPrintCopies.BindingControlSource = "PrintNCopiesOfEach";
            this.numPrintCopies.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPrintCopies.Location = new System.Drawing.Point(314, 20);
            this.numPrintCopies.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.numPrintCopies.Name = "numPrintCopies";
            this.numPrintCopies.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.numPrintCopies.Properties.DisplayFormat.FormatString = "N0";
            this.numPrintCopies.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.numPrintCopies.Properties.EditFormat.FormatString = "N0";
            this.numPrintCopies.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.numPrintCopies.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.numPrintCopies.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.numPrintCopies.Properties.Mask.EditMask = "N0";
            this.numPrintCopies.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.numPrintCopies.Properties.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.numPrintCopies.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPrintCopies.Size = new System.Drawing.Size(100, 20);
            this.numPrintCopies.TabIndex = 8;
            this.numPrintCopies.ValueSafe = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblCopiesOfEachSelectedCheque
            // 
            this.lblCopiesOfEachSelectedCheque.AutoSize = true;
            this.lblCopiesOfEachSelectedCheque.Font = new System.Drawing.Font("Tahoma", 6.552F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCopiesOfEachSelectedCheque.Location = new System.Drawing.Point(418, 23);
            this.lblCopiesOfEachSelectedCheque.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblCopiesOfEachSelectedCheque.Name = "lblCopiesOfEachSelectedCheque";
            this.lblCopiesOfEachSelectedCheque.Padding = new System.Windows.Forms.Padding(0, 0, 16, 0);
            this.lblCopiesOfEachSelectedCheque.Size = new System.Drawing.Size(206, 11);
            this.lblCopiesOfEachSelectedCheque.TabIndex = 11;
            this.lblCopiesOfEachSelectedCheque.Text = "Copies of Each Selected Payment Summary";
            // 
            // lblPrintCopies
            // 
            this.lblPrintCopies.AutoSize = true;
            this.lblPrintCopies.Font = new System.Drawing.Font("Tahoma", 6.552F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrintCopies.Location = new System.Drawing.Point(278, 23);
            this.lblPrintCopies.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblPrintCopies.Name = "lblPrintCopies";
            this.lblPrintCopies.Size = new System.Drawing.Size(27, 11);
            this.lblPrintCopies.TabIndex = 10;
            this.lblPrintCopies.Text = "Print:";
            // 
            // PrintPaymentSummary
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.numPrintCopies);
            this.Controls.Add(this.lblCopiesOfEachSelectedCheque);
            this.Controls.Add(this.lblPrintCopies);
            this.Controls.Add(this.grdPrintPaymentSummary);
            this.FormProperties.ButtonTextOk = "&Print";
            this.FormProperties.FormButtonsState = VALNEVIK.Huxley.UI.API.Base.FormButtonsStates.DefaultButtons;
            this.FormProperties.ShowToolStrip = true;
            this.Name = "PrintPaymentSummary";
            this.Size = new System.Drawing.Size(750, 400);
            this.WindowHelpContextID = 6;
            this.WindowHelpID = VALNEVIK.Huxley.UI.API.Base.WindowID.wndPrintEmployeePaymentSummariesFrm;
            ((System.ComponentModel.ISupportInitialize)(this.grdPrintPaymentSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvPrintPaymentSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPrintCopies.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
