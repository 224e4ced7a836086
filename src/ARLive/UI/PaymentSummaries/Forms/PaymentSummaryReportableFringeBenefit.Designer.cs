namespace VALNEVIK.ARLive.UI.PaymentSummaries.Forms
{
	partial class PaymentSummaryReportableFringeBenefit
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaymentSummaryReportableFringeBenefit));
			this.lblPageMessage = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
			this.lblPageTitle = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
			this.grdReportableFringeBenefit = new VALNEVIK.Huxley.UI.Controls.External.ExtGridControl();
			this.grdvReportableFringeBenefit = new VALNEVIK.Huxley.UI.Controls.External.ExtGridView();
			this.grdColEmployee = new VALNEVIK.Huxley.UI.Controls.External.ExtGridColumn();
			this.grdColExemptFringeBenefit = new VALNEVIK.Huxley.UI.Controls.External.ExtGridColumn();
			this.grdColReportableFringeBenefit = new VALNEVIK.Huxley.UI.Controls.External.ExtGridColumn();
			this.chkFbtExempt = new VALNEVIK.Huxley.UI.Controls.External.ExtCheckEdit();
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
			((System.ComponentModel.ISupportInitialize)(this.grdReportableFringeBenefit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdvReportableFringeBenefit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkFbtExempt.Properties)).BeginInit();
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
			// lblPageMessage
			// 
			this.lblPageMessage.Location = new System.Drawing.Point(19, 55);
			this.lblPageMessage.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			this.lblPageMessage.Name = "lblPageMessage";
			this.lblPageMessage.Size = new System.Drawing.Size(474, 57);
			this.lblPageMessage.TabIndex = 8;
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
			this.lblPageTitle.Size = new System.Drawing.Size(217, 20);
			this.lblPageTitle.TabIndex = 7;
			this.lblPageTitle.Text = "Reportable Fringe Benefit";
			// 
			// grdReportableFringeBenefit
			// 
			this.grdReportableFringeBenefit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.grdReportableFringeBenefit.ExternalRepository = this.inplaceEditorRepository;
			this.grdReportableFringeBenefit.Location = new System.Drawing.Point(20, 127);
			this.grdReportableFringeBenefit.MainView = this.grdvReportableFringeBenefit;
			this.grdReportableFringeBenefit.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
			this.grdReportableFringeBenefit.Name = "grdReportableFringeBenefit";
			this.grdReportableFringeBenefit.Size = new System.Drawing.Size(490, 384);
			this.grdReportableFringeBenefit.TabIndex = 26;
			this.grdReportableFringeBenefit.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.grdvReportableFringeBenefit});
			// 
			// grdvReportableFringeBenefit
			// 
			this.grdvReportableFringeBenefit.AllowStoreIsolateGridLayoutName = null;
			this.grdvReportableFringeBenefit.Appearance.EvenRow.BackColor = System.Drawing.Color.LightGray;
			this.grdvReportableFringeBenefit.AutoResizeBasedOnRows = false;
			this.grdvReportableFringeBenefit.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.grdColEmployee,
			this.grdColExemptFringeBenefit,
			this.grdColReportableFringeBenefit});
			this.grdvReportableFringeBenefit.GridControl = this.grdReportableFringeBenefit;
			this.grdvReportableFringeBenefit.HasDrilldownColumn = true;
			this.grdvReportableFringeBenefit.Name = "grdvReportableFringeBenefit";
			this.grdvReportableFringeBenefit.OptionsBehavior.FocusLeaveOnTab = true;
			this.grdvReportableFringeBenefit.OptionsCustomization.AllowFilter = false;
			this.grdvReportableFringeBenefit.OptionsCustomization.AllowQuickHideColumns = false;
			this.grdvReportableFringeBenefit.OptionsDetail.EnableMasterViewMode = false;
			this.grdvReportableFringeBenefit.OptionsHint.ShowColumnHeaderHints = false;
			this.grdvReportableFringeBenefit.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.grdvReportableFringeBenefit.OptionsView.EnableAppearanceEvenRow = true;
			this.grdvReportableFringeBenefit.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.grdvReportableFringeBenefit.OptionsView.ShowGroupPanel = false;
			this.grdvReportableFringeBenefit.OptionsView.ShowIndicator = false;
			this.grdvReportableFringeBenefit.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
			new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.grdColEmployee, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.grdvReportableFringeBenefit.DrillDownClicked += new VALNEVIK.Huxley.UI.Controls.External.DrilldownClickedEventHandler(this.grdvReportableFringeBenefit_DrillDownClicked);
			this.grdvReportableFringeBenefit.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.grdvReportableFringeBenefit_FocusedColumnChanged);
			this.grdvReportableFringeBenefit.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.grdvReportableFringeBenefit_ValidateRow);
			// 
			// grdColEmployee
			// 
			this.grdColEmployee.AppearanceCell.Options.UseTextOptions = true;
			this.grdColEmployee.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
			this.grdColEmployee.Caption = "Employee";
			this.grdColEmployee.FieldName = "EmployeeFullName";
			this.grdColEmployee.IsSearchable = true;
			this.grdColEmployee.Name = "grdColEmployee";
			this.grdColEmployee.OptionsColumn.AllowEdit = false;
			this.grdColEmployee.OptionsColumn.AllowMove = false;
			this.grdColEmployee.OptionsColumn.ReadOnly = true;
			this.grdColEmployee.OptionsColumn.TabStop = false;
			this.grdColEmployee.Visible = true;
			this.grdColEmployee.VisibleIndex = 0;
			this.grdColEmployee.Width = 229;
			// 
			// grdColExemptFringeBenefit
			// 
			this.grdColExemptFringeBenefit.AppearanceCell.Options.UseTextOptions = true;
			this.grdColExemptFringeBenefit.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
			this.grdColExemptFringeBenefit.Caption = "Section 57A RFB";
			this.grdColExemptFringeBenefit.ColumnEdit = this.PosOnlyMoneyCalcEdit;
			this.grdColExemptFringeBenefit.DisplayFormat.FormatString = "c0";
			this.grdColExemptFringeBenefit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.grdColExemptFringeBenefit.FieldName = "DisplayExemptFringeBenefitAmount";
			this.grdColExemptFringeBenefit.IsSearchable = true;
			this.grdColExemptFringeBenefit.Name = "grdColExemptFringeBenefit";
			this.grdColExemptFringeBenefit.OptionsColumn.AllowMove = false;
			this.grdColExemptFringeBenefit.OptionsColumn.AllowSize = false;
			this.grdColExemptFringeBenefit.OptionsColumn.FixedWidth = true;
			this.grdColExemptFringeBenefit.Width = 100;
			// 
			// grdColReportableFringeBenefit
			// 
			this.grdColReportableFringeBenefit.AppearanceCell.Options.UseTextOptions = true;
			this.grdColReportableFringeBenefit.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
			this.grdColReportableFringeBenefit.Caption = "Reportable Fringe Benefit";
			this.grdColReportableFringeBenefit.ColumnEdit = this.PosOnlyMoneyCalcEdit;
			this.grdColReportableFringeBenefit.DisplayFormat.FormatString = "c0";
			this.grdColReportableFringeBenefit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.grdColReportableFringeBenefit.FieldName = "FringeBenefitAmount";
			this.grdColReportableFringeBenefit.IsSearchable = true;
			this.grdColReportableFringeBenefit.Name = "grdColReportableFringeBenefit";
			this.grdColReportableFringeBenefit.OptionsColumn.AllowMove = false;
			this.grdColReportableFringeBenefit.OptionsColumn.AllowSize = false;
			this.grdColReportableFringeBenefit.OptionsColumn.FixedWidth = true;
			this.grdColReportableFringeBenefit.Visible = true;
			this.grdColReportableFringeBenefit.VisibleIndex = 1;
			this.grdColReportableFringeBenefit.Width = 200;
			// 
			// chkFbtExempt
			// 
			this.chkFbtExempt.BindingControlSource = "";
			this.chkFbtExempt.Location = new System.Drawing.Point(24, 101);
			this.chkFbtExempt.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			this.chkFbtExempt.Name = "chkFbtExempt";
			this.chkFbtExempt.NotChecked = true;
			this.chkFbtExempt.Properties.Caption = "Section 57A of the FBTAA 1986 applies to me.";
			this.chkFbtExempt.Size = new System.Drawing.Size(352, 19);
			this.chkFbtExempt.TabIndex = 27;
			this.chkFbtExempt.CheckedChanged += new System.EventHandler(this.chkFbtExempt_CheckedChanged);
			// 
			// PaymentSummaryReportableFringeBenefit
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.chkFbtExempt);
			this.Controls.Add(this.grdReportableFringeBenefit);
			this.Controls.Add(this.lblPageMessage);
			this.Controls.Add(this.lblPageTitle);
			this.FormProperties.ShowToolStrip = true;
			this.Name = "PaymentSummaryReportableFringeBenefit";
			this.PageText = "Reportable Fringe Benefit";
			this.Size = new System.Drawing.Size(530, 515);
			this.WindowHelpContextID = 5;
			this.WindowHelpID = VALNEVIK.Huxley.UI.API.Base.WindowID.PaymentSummaries;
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
			((System.ComponentModel.ISupportInitialize)(this.grdReportableFringeBenefit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdvReportableFringeBenefit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkFbtExempt.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private VALNEVIK.Huxley.UI.Controls.Standard.StaLabel lblPageMessage;
		private VALNEVIK.Huxley.UI.Controls.Standard.StaLabel lblPageTitle;
		private VALNEVIK.Huxley.UI.Controls.External.ExtGridControl grdReportableFringeBenefit;
		private VALNEVIK.Huxley.UI.Controls.External.ExtGridView grdvReportableFringeBenefit;
		private VALNEVIK.Huxley.UI.Controls.External.ExtGridColumn grdColEmployee;
		private VALNEVIK.Huxley.UI.Controls.External.ExtGridColumn grdColReportableFringeBenefit;
		private VALNEVIK.Huxley.UI.Controls.External.ExtCheckEdit chkFbtExempt;
		private VALNEVIK.Huxley.UI.Controls.External.ExtGridColumn grdColExemptFringeBenefit;
	}
}
