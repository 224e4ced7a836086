namespace VALNEVIK.ARLive.UI.PaymentSummaries.Forms
{
	partial class EmployeePaymentSummaryInfo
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.grdEmployeePaymentSummaryInfo = new VALNEVIK.Huxley.UI.Controls.External.ExtGridControl();
            this.grdvEmployeePaymentSummaryInfo = new VALNEVIK.Huxley.UI.Controls.External.ExtGridView();
            this.grdColPSField = new VALNEVIK.Huxley.UI.Controls.External.ExtGridColumn();
            this.grdColPSDescription = new VALNEVIK.Huxley.UI.Controls.External.ExtGridColumn();
            this.grdColPSAmount = new VALNEVIK.Huxley.UI.Controls.External.ExtGridColumn();
            this.grdColAmountChanged = new VALNEVIK.Huxley.UI.Controls.External.ExtGridColumn();
            this.repositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.toolTipControllerGrid = new DevExpress.Utils.ToolTipController(this.components);
            this.lblEmploymentBasis = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            this.grdETPInfo = new VALNEVIK.Huxley.UI.Controls.External.ExtGridControl();
            this.grdvETPInfo = new VALNEVIK.Huxley.UI.Controls.External.ExtGridView();
            this.grdColETPField = new VALNEVIK.Huxley.UI.Controls.External.ExtGridColumn();
            this.grdColETPDescription = new VALNEVIK.Huxley.UI.Controls.External.ExtGridColumn();
            this.grdColETPAmount = new VALNEVIK.Huxley.UI.Controls.External.ExtGridColumn();
            this.grdColETPAmountChanged = new VALNEVIK.Huxley.UI.Controls.External.ExtGridColumn();
            this.repositoryItemETPCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.lblName = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            this.lblNameDisplay = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            this.lblAddressDisplay = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            this.lblAddress = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            this.txtTaxFileNo = new VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit();
            this.lblTaxFileNo = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            this.lblTypeOfDeathBenefit = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            this.rbgDeathBenefit = new VALNEVIK.Huxley.UI.Controls.External.ExtRadioGroup();
            this.cmbTypeOfDeathBenefit = new VALNEVIK.Huxley.UI.Controls.External.ExtComboBox();
            this.lblDeathBenefit = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            this.rbgPaymentEarlierYear = new VALNEVIK.Huxley.UI.Controls.External.ExtRadioGroup();
            this.lblPaymentEarlierYear = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            this.rbgTransitional = new VALNEVIK.Huxley.UI.Controls.External.ExtRadioGroup();
            this.lblETPHeading = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            this.lblTransition = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            this.calPaymentDate = new VALNEVIK.Huxley.UI.Controls.External.ExtDateEdit();
            this.lblPaymentDate = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            this.EmployeePaymentSummaryToolStrip = new VALNEVIK.Huxley.UI.Controls.Standard.StaToolStrip();
            this.tsbReset = new VALNEVIK.Huxley.UI.Controls.Standard.StaToolStripButton();
            this.cmbBenefitType = new VALNEVIK.Huxley.UI.Controls.External.ExtComboBox();
            this.lblBenefitCode = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            this.lblBenefitType = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            this.rbgDeathBenefitCodes = new VALNEVIK.Huxley.UI.Controls.External.ExtRadioGroup();
            this.rbgLifeEtpCode = new VALNEVIK.Huxley.UI.Controls.External.ExtRadioGroup();
            this.lblCodeDesc = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            this.rbgMultipleEtpCode = new VALNEVIK.Huxley.UI.Controls.External.ExtRadioGroup();
            ((System.ComponentModel.ISupportInitialize)(this.AccountGridLookupEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaxGridLookupEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CardGridLookupEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.JobGridLookupEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemGridLookupEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StdMoneyCalcEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PosOnlyMoneyCalcEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDateEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDateEdit.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationGridLookupEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActivityGridLookupEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemActivityGridLookupEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PayrollCategoryGridLookupEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryMemoEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdEmployeePaymentSummaryInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvEmployeePaymentSummaryInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdETPInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvETPInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemETPCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxFileNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbgDeathBenefit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTypeOfDeathBenefit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbgPaymentEarlierYear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbgTransitional.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calPaymentDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calPaymentDate.Properties)).BeginInit();
            this.EmployeePaymentSummaryToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBenefitType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbgDeathBenefitCodes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbgLifeEtpCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbgMultipleEtpCode.Properties)).BeginInit();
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
            // PosOnlyMoneyCalcEdit
            // 
            this.PosOnlyMoneyCalcEdit.Mask.UseMaskAsDisplayFormat = true;
            // 
            // ForeignCurrencyCalcEdit
            // 
            this.ForeignCurrencyCalcEdit.Mask.EditMask = "N2";
            this.ForeignCurrencyCalcEdit.Mask.UseMaskAsDisplayFormat = true;
            // 
            // grdEmployeePaymentSummaryInfo
            // 
            this.grdEmployeePaymentSummaryInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.grdEmployeePaymentSummaryInfo.ExternalRepository = this.inplaceEditorRepository;
            this.grdEmployeePaymentSummaryInfo.Location = new System.Drawing.Point(20, 105);
            this.grdEmployeePaymentSummaryInfo.MainView = this.grdvEmployeePaymentSummaryInfo;
            this.grdEmployeePaymentSummaryInfo.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.grdEmployeePaymentSummaryInfo.Name = "grdEmployeePaymentSummaryInfo";
            this.grdEmployeePaymentSummaryInfo.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit});
            this.grdEmployeePaymentSummaryInfo.Size = new System.Drawing.Size(550, 188);
            this.grdEmployeePaymentSummaryInfo.TabIndex = 8;
            this.grdEmployeePaymentSummaryInfo.ToolTipController = this.toolTipControllerGrid;
            this.grdEmployeePaymentSummaryInfo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvEmployeePaymentSummaryInfo});
            this.grdEmployeePaymentSummaryInfo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grdEmployeePaymentSummaryInfo_MouseMove);
            // 
            // grdvEmployeePaymentSummaryInfo
            // 
            this.grdvEmployeePaymentSummaryInfo.AllowStoreIsolateGridLayoutName = null;
            this.grdvEmployeePaymentSummaryInfo.Appearance.EvenRow.BackColor = System.Drawing.Color.LightGray;
            this.grdvEmployeePaymentSummaryInfo.AutoResizeBasedOnRows = false;
            this.grdvEmployeePaymentSummaryInfo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdColPSField,
            this.grdColPSDescription,
            this.grdColPSAmount,
            this.grdColAmountChanged});
            this.grdvEmployeePaymentSummaryInfo.GridControl = this.grdEmployeePaymentSummaryInfo;
            this.grdvEmployeePaymentSummaryInfo.Name = "grdvEmployeePaymentSummaryInfo";
            this.grdvEmployeePaymentSummaryInfo.OptionsBehavior.FocusLeaveOnTab = true;
            this.grdvEmployeePaymentSummaryInfo.OptionsCustomization.AllowColumnMoving = false;
            this.grdvEmployeePaymentSummaryInfo.OptionsCustomization.AllowFilter = false;
            this.grdvEmployeePaymentSummaryInfo.OptionsCustomization.AllowQuickHideColumns = false;
            this.grdvEmployeePaymentSummaryInfo.OptionsCustomization.AllowSort = false;
            this.grdvEmployeePaymentSummaryInfo.OptionsDetail.EnableMasterViewMode = false;
            this.grdvEmployeePaymentSummaryInfo.OptionsHint.ShowColumnHeaderHints = false;
            this.grdvEmployeePaymentSummaryInfo.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdvEmployeePaymentSummaryInfo.OptionsView.EnableAppearanceEvenRow = true;
            this.grdvEmployeePaymentSummaryInfo.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grdvEmployeePaymentSummaryInfo.OptionsView.ShowGroupPanel = false;
            this.grdvEmployeePaymentSummaryInfo.OptionsView.ShowIndicator = false;
            this.grdvEmployeePaymentSummaryInfo.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grdvEmployeePaymentSummaryInfo_CustomDrawCell);
            this.grdvEmployeePaymentSummaryInfo.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.grdvEmployeePaymentSummaryInfo_ShowingEditor);
            this.grdvEmployeePaymentSummaryInfo.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grdvEmployeePaymentSummaryInfo_FocusedRowChanged);
            this.grdvEmployeePaymentSummaryInfo.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.grdvEmployeePaymentSummaryInfo_FocusedColumnChanged);
            this.grdvEmployeePaymentSummaryInfo.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.grdvEmployeePaymentSummaryInfo_InvalidRowException);
            this.grdvEmployeePaymentSummaryInfo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdvEmployeePaymentSummaryInfo_KeyDown);
            // 
            // grdColPSField
            // 
            this.grdColPSField.AppearanceCell.Options.UseTextOptions = true;
            this.grdColPSField.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.grdColPSField.Caption = "Payment Summary Field";
            this.grdColPSField.FieldName = "Name";
            this.grdColPSField.Name = "grdColPSField";
            this.grdColPSField.OptionsColumn.AllowEdit = false;
            this.grdColPSField.OptionsColumn.AllowFocus = false;
            this.grdColPSField.OptionsColumn.AllowSize = false;
            this.grdColPSField.OptionsColumn.FixedWidth = true;
            this.grdColPSField.OptionsColumn.ReadOnly = true;
            this.grdColPSField.OptionsColumn.TabStop = false;
            this.grdColPSField.Visible = true;
            this.grdColPSField.VisibleIndex = 0;
            this.grdColPSField.Width = 170;
            // 
            // grdColPSDescription
            // 
            this.grdColPSDescription.AppearanceCell.Options.UseTextOptions = true;
            this.grdColPSDescription.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.grdColPSDescription.Caption = "Description";
            this.grdColPSDescription.FieldName = "Description";
            this.grdColPSDescription.Name = "grdColPSDescription";
            this.grdColPSDescription.Visible = true;
            this.grdColPSDescription.VisibleIndex = 1;
            this.grdColPSDescription.Width = 202;
            // 
            // grdColPSAmount
            // 
            this.grdColPSAmount.AppearanceCell.Options.UseTextOptions = true;
            this.grdColPSAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.grdColPSAmount.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.grdColPSAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.grdColPSAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.grdColPSAmount.Caption = "Amount";
            this.grdColPSAmount.ColumnEdit = this.PosOnlyMoneyCalcEdit;
            this.grdColPSAmount.DisplayFormat.FormatString = "c0";
            this.grdColPSAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.grdColPSAmount.FieldName = "Amount";
            this.grdColPSAmount.Name = "grdColPSAmount";
            this.grdColPSAmount.OptionsColumn.AllowMove = false;
            this.grdColPSAmount.OptionsColumn.AllowSize = false;
            this.grdColPSAmount.OptionsColumn.FixedWidth = true;
            this.grdColPSAmount.Visible = true;
            this.grdColPSAmount.VisibleIndex = 2;
            this.grdColPSAmount.Width = 150;
            // 
            // grdColAmountChanged
            // 
            this.grdColAmountChanged.AppearanceCell.Options.UseTextOptions = true;
            this.grdColAmountChanged.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.grdColAmountChanged.ColumnEdit = this.repositoryItemCheckEdit;
            this.grdColAmountChanged.FieldName = "HasUserChangedAmount";
            this.grdColAmountChanged.Name = "grdColAmountChanged";
            this.grdColAmountChanged.OptionsColumn.AllowMove = false;
            this.grdColAmountChanged.OptionsColumn.AllowSize = false;
            this.grdColAmountChanged.OptionsColumn.FixedWidth = true;
            this.grdColAmountChanged.OptionsColumn.ShowCaption = false;
            this.grdColAmountChanged.OptionsColumn.TabStop = false;
            this.grdColAmountChanged.Visible = true;
            this.grdColAmountChanged.VisibleIndex = 3;
            this.grdColAmountChanged.Width = 25;
            // 
            // repositoryItemCheckEdit
            // 
            this.repositoryItemCheckEdit.AutoHeight = false;
            this.repositoryItemCheckEdit.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.repositoryItemCheckEdit.Name = "repositoryItemCheckEdit";
            this.repositoryItemCheckEdit.PictureChecked = global::VALNEVIK.Huxley.UI.Forms.Properties.Resources.Hux_edited_revert;
            this.repositoryItemCheckEdit.Click += new System.EventHandler(this.repositoryItemCheckEdit_Click);
            this.repositoryItemCheckEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.repositoryItemCheckEdit_KeyUp);
            // 
            // toolTipControllerGrid
            // 
            this.toolTipControllerGrid.ShowBeak = true;
            this.toolTipControllerGrid.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // lblEmploymentBasis
            // 
            this.lblEmploymentBasis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEmploymentBasis.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmploymentBasis.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblEmploymentBasis.Location = new System.Drawing.Point(360, 58);
            this.lblEmploymentBasis.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblEmploymentBasis.Name = "lblEmploymentBasis";
            this.lblEmploymentBasis.Size = new System.Drawing.Size(203, 20);
            this.lblEmploymentBasis.TabIndex = 45;
            this.lblEmploymentBasis.Text = "Employment Basis";
            this.lblEmploymentBasis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTipControllerGrid.SetToolTip(this.lblEmploymentBasis, "Employment Basis");
            // 
            // grdETPInfo
            // 
            this.grdETPInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.grdETPInfo.ExternalRepository = this.inplaceEditorRepository;
            this.grdETPInfo.Location = new System.Drawing.Point(20, 297);
            this.grdETPInfo.MainView = this.grdvETPInfo;
            this.grdETPInfo.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.grdETPInfo.Name = "grdETPInfo";
            this.grdETPInfo.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemETPCheckEdit});
            this.grdETPInfo.Size = new System.Drawing.Size(550, 90);
            this.grdETPInfo.TabIndex = 9;
            this.grdETPInfo.ToolTipController = this.toolTipControllerGrid;
            this.grdETPInfo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvETPInfo});
            this.grdETPInfo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grdETPInfo_KeyUp);
            this.grdETPInfo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grdETPInfo_MouseMove);
            // 
            // grdvETPInfo
            // 
            this.grdvETPInfo.AllowStoreIsolateGridLayoutName = null;
            this.grdvETPInfo.Appearance.EvenRow.BackColor = System.Drawing.Color.LightGray;
            this.grdvETPInfo.AutoResizeBasedOnRows = false;
            this.grdvETPInfo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdColETPField,
            this.grdColETPDescription,
            this.grdColETPAmount,
            this.grdColETPAmountChanged});
            this.grdvETPInfo.GridControl = this.grdETPInfo;
            this.grdvETPInfo.Name = "grdvETPInfo";
            this.grdvETPInfo.OptionsBehavior.FocusLeaveOnTab = true;
            this.grdvETPInfo.OptionsCustomization.AllowColumnMoving = false;
            this.grdvETPInfo.OptionsCustomization.AllowFilter = false;
            this.grdvETPInfo.OptionsCustomization.AllowQuickHideColumns = false;
            this.grdvETPInfo.OptionsCustomization.AllowSort = false;
            this.grdvETPInfo.OptionsDetail.EnableMasterViewMode = false;
            this.grdvETPInfo.OptionsHint.ShowColumnHeaderHints = false;
            this.grdvETPInfo.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdvETPInfo.OptionsView.EnableAppearanceEvenRow = true;
            this.grdvETPInfo.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grdvETPInfo.OptionsView.ShowGroupPanel = false;
            this.grdvETPInfo.OptionsView.ShowIndicator = false;
            this.grdvETPInfo.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grdvETPInfo_CustomDrawCell);
            this.grdvETPInfo.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.grdvETPInfo_ShowingEditor);
            this.grdvETPInfo.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grdvETPInfo_FocusedRowChanged);
            this.grdvETPInfo.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.grdvETPInfo_FocusedColumnChanged);
            this.grdvETPInfo.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grdvETPInfo_CellValueChanged);
            this.grdvETPInfo.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.grdvETPInfo_InvalidRowException);
            this.grdvETPInfo.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.grdvETPInfo_ValidateRow);
            this.grdvETPInfo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdvETPInfo_KeyDown);
            // 
            // grdColETPField
            // 
            this.grdColETPField.AppearanceCell.Options.UseTextOptions = true;
            this.grdColETPField.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.grdColETPField.Caption = "ETP Payment Summary Field";
            this.grdColETPField.FieldName = "Name";
            this.grdColETPField.Name = "grdColETPField";
            this.grdColETPField.OptionsColumn.AllowEdit = false;
            this.grdColETPField.OptionsColumn.AllowFocus = false;
            this.grdColETPField.OptionsColumn.AllowSize = false;
            this.grdColETPField.OptionsColumn.FixedWidth = true;
            this.grdColETPField.OptionsColumn.ReadOnly = true;
            this.grdColETPField.OptionsColumn.TabStop = false;
            this.grdColETPField.Visible = true;
            this.grdColETPField.VisibleIndex = 0;
            this.grdColETPField.Width = 170;
            // 
            // grdColETPDescription
            // 
            this.grdColETPDescription.AppearanceCell.Options.UseTextOptions = true;
            this.grdColETPDescription.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.grdColETPDescription.Caption = "Description";
            this.grdColETPDescription.FieldName = "Description";
            this.grdColETPDescription.Name = "grdColETPDescription";
            this.grdColETPDescription.OptionsColumn.AllowEdit = false;
            this.grdColETPDescription.OptionsColumn.ReadOnly = true;
            this.grdColETPDescription.Visible = true;
            this.grdColETPDescription.VisibleIndex = 1;
            this.grdColETPDescription.Width = 194;
            // 
            // grdColETPAmount
            // 
            this.grdColETPAmount.AppearanceCell.Options.UseTextOptions = true;
            this.grdColETPAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.grdColETPAmount.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.grdColETPAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.grdColETPAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.grdColETPAmount.Caption = "Amount";
            this.grdColETPAmount.ColumnEdit = this.PosOnlyMoneyCalcEdit;
            this.grdColETPAmount.DisplayFormat.FormatString = "c0";
            this.grdColETPAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.grdColETPAmount.FieldName = "Amount";
            this.grdColETPAmount.Name = "grdColETPAmount";
            this.grdColETPAmount.OptionsColumn.AllowMove = false;
            this.grdColETPAmount.OptionsColumn.AllowSize = false;
            this.grdColETPAmount.OptionsColumn.FixedWidth = true;
            this.grdColETPAmount.Visible = true;
            this.grdColETPAmount.VisibleIndex = 2;
            this.grdColETPAmount.Width = 150;
            // 
            // grdColETPAmountChanged
            // 
            this.grdColETPAmountChanged.AppearanceCell.Options.UseTextOptions = true;
            this.grdColETPAmountChanged.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.grdColETPAmountChanged.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.grdColETPAmountChanged.ColumnEdit = this.repositoryItemETPCheckEdit;
            this.grdColETPAmountChanged.FieldName = "HasUserChangedAmount";
            this.grdColETPAmountChanged.Name = "grdColETPAmountChanged";
            this.grdColETPAmountChanged.OptionsColumn.AllowMove = false;
            this.grdColETPAmountChanged.OptionsColumn.AllowSize = false;
            this.grdColETPAmountChanged.OptionsColumn.FixedWidth = true;
            this.grdColETPAmountChanged.OptionsColumn.ShowCaption = false;
            this.grdColETPAmountChanged.OptionsColumn.TabStop = false;
            this.grdColETPAmountChanged.Visible = true;
            this.grdColETPAmountChanged.VisibleIndex = 3;
            this.grdColETPAmountChanged.Width = 42;
            // 
            // repositoryItemETPCheckEdit
            // 
            this.repositoryItemETPCheckEdit.AutoHeight = false;
            this.repositoryItemETPCheckEdit.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.repositoryItemETPCheckEdit.Name = "repositoryItemETPCheckEdit";
            this.repositoryItemETPCheckEdit.PictureChecked = global::VALNEVIK.Huxley.UI.Forms.Properties.Resources.Hux_edited_revert;
            this.repositoryItemETPCheckEdit.Click += new System.EventHandler(this.repositoryItemETPCheckEdit_Click);
            this.repositoryItemETPCheckEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.repositoryItemETPCheckEdit_KeyUp);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(20, 24);
            this.lblName.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(50, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name:";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblNameDisplay
            // 
            this.lblNameDisplay.Location = new System.Drawing.Point(73, 24);
            this.lblNameDisplay.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblNameDisplay.Name = "lblNameDisplay";
            this.lblNameDisplay.Size = new System.Drawing.Size(305, 13);
            this.lblNameDisplay.TabIndex = 1;
            this.lblNameDisplay.Text = "John Smith";
            // 
            // lblAddressDisplay
            // 
            this.lblAddressDisplay.Location = new System.Drawing.Point(73, 45);
            this.lblAddressDisplay.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblAddressDisplay.Name = "lblAddressDisplay";
            this.lblAddressDisplay.Size = new System.Drawing.Size(301, 52);
            this.lblAddressDisplay.TabIndex = 3;
            this.lblAddressDisplay.Text = "123 Sample Street, Sampletown Vic 3000";
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(20, 45);
            this.lblAddress.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(50, 13);
            this.lblAddress.TabIndex = 2;
            this.lblAddress.Text = "Address:";
            this.lblAddress.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtTaxFileNo
            // 
            this.txtTaxFileNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTaxFileNo.BindingControlSource = "EmployeePayrollDetailsEPS.TaxFileNum";
            this.txtTaxFileNo.Location = new System.Drawing.Point(463, 21);
            this.txtTaxFileNo.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.txtTaxFileNo.Name = "txtTaxFileNo";
            this.txtTaxFileNo.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTaxFileNo.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.txtTaxFileNo.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.txtTaxFileNo.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtTaxFileNo.Size = new System.Drawing.Size(100, 20);
            this.txtTaxFileNo.TabIndex = 7;
            this.txtTaxFileNo.Validated += new System.EventHandler(this.txtTaxFileNo_Validated);
            // 
            // lblTaxFileNo
            // 
            this.lblTaxFileNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTaxFileNo.Location = new System.Drawing.Point(381, 25);
            this.lblTaxFileNo.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblTaxFileNo.Name = "lblTaxFileNo";
            this.lblTaxFileNo.Size = new System.Drawing.Size(80, 13);
            this.lblTaxFileNo.TabIndex = 6;
            this.lblTaxFileNo.Text = "Tax File No:";
            this.lblTaxFileNo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTypeOfDeathBenefit
            // 
            this.lblTypeOfDeathBenefit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTypeOfDeathBenefit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTypeOfDeathBenefit.Location = new System.Drawing.Point(188, 525);
            this.lblTypeOfDeathBenefit.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblTypeOfDeathBenefit.Name = "lblTypeOfDeathBenefit";
            this.lblTypeOfDeathBenefit.Size = new System.Drawing.Size(158, 13);
            this.lblTypeOfDeathBenefit.TabIndex = 19;
            this.lblTypeOfDeathBenefit.Text = "Type of death benefit:";
            this.lblTypeOfDeathBenefit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // rbgDeathBenefit
            // 
            this.rbgDeathBenefit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbgDeathBenefit.BindingControlSource = "EtpInformation.IsDeathBenefitAsInt";
            this.rbgDeathBenefit.Location = new System.Drawing.Point(349, 496);
            this.rbgDeathBenefit.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.rbgDeathBenefit.Name = "rbgDeathBenefit";
            this.rbgDeathBenefit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rbgDeathBenefit.Properties.Appearance.Options.UseBackColor = true;
            this.rbgDeathBenefit.Properties.Appearance.Options.UseTextOptions = true;
            this.rbgDeathBenefit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.rbgDeathBenefit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rbgDeathBenefit.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Yes"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "No")});
            this.rbgDeathBenefit.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.rbgDeathBenefit.Size = new System.Drawing.Size(100, 22);
            this.rbgDeathBenefit.TabIndex = 18;
            this.rbgDeathBenefit.SelectedIndexChanged += new System.EventHandler(this.rbgDeathBenefit_SelectedIndexChanged);
            // 
            // cmbTypeOfDeathBenefit
            // 
            this.cmbTypeOfDeathBenefit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbTypeOfDeathBenefit.BindingControlSource = "EtpInformation.DeathBenefit";
            this.cmbTypeOfDeathBenefit.DataSource = null;
            this.cmbTypeOfDeathBenefit.DisplayMember = "Value";
            this.cmbTypeOfDeathBenefit.DropDownWidth = 0;
            this.cmbTypeOfDeathBenefit.FormattingEnabled = true;
            this.cmbTypeOfDeathBenefit.Location = new System.Drawing.Point(349, 521);
            this.cmbTypeOfDeathBenefit.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.cmbTypeOfDeathBenefit.Name = "cmbTypeOfDeathBenefit";
            this.cmbTypeOfDeathBenefit.Properties.AutoComplete = false;
            this.cmbTypeOfDeathBenefit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbTypeOfDeathBenefit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbTypeOfDeathBenefit.SelectedIndexSafe = -1;
            this.cmbTypeOfDeathBenefit.SelectedValue = null;
            this.cmbTypeOfDeathBenefit.Size = new System.Drawing.Size(170, 20);
            this.cmbTypeOfDeathBenefit.TabIndex = 20;
            this.cmbTypeOfDeathBenefit.ValueMember = "Key";
            // 
            // lblDeathBenefit
            // 
            this.lblDeathBenefit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDeathBenefit.Location = new System.Drawing.Point(36, 501);
            this.lblDeathBenefit.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblDeathBenefit.Name = "lblDeathBenefit";
            this.lblDeathBenefit.Size = new System.Drawing.Size(310, 13);
            this.lblDeathBenefit.TabIndex = 17;
            this.lblDeathBenefit.Text = "Is this payment a death benefit?";
            this.lblDeathBenefit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // rbgPaymentEarlierYear
            // 
            this.rbgPaymentEarlierYear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbgPaymentEarlierYear.BindingControlSource = "EtpInformation.IsFromEarlyIncomeYearAsInt";
            this.rbgPaymentEarlierYear.Location = new System.Drawing.Point(349, 471);
            this.rbgPaymentEarlierYear.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.rbgPaymentEarlierYear.Name = "rbgPaymentEarlierYear";
            this.rbgPaymentEarlierYear.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rbgPaymentEarlierYear.Properties.Appearance.Options.UseBackColor = true;
            this.rbgPaymentEarlierYear.Properties.Appearance.Options.UseTextOptions = true;
            this.rbgPaymentEarlierYear.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.rbgPaymentEarlierYear.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rbgPaymentEarlierYear.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Yes"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "No")});
            this.rbgPaymentEarlierYear.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.rbgPaymentEarlierYear.Size = new System.Drawing.Size(100, 22);
            this.rbgPaymentEarlierYear.TabIndex = 16;
            // 
            // lblPaymentEarlierYear
            // 
            this.lblPaymentEarlierYear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPaymentEarlierYear.Location = new System.Drawing.Point(36, 469);
            this.lblPaymentEarlierYear.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblPaymentEarlierYear.Name = "lblPaymentEarlierYear";
            this.lblPaymentEarlierYear.Size = new System.Drawing.Size(310, 26);
            this.lblPaymentEarlierYear.TabIndex = 15;
            this.lblPaymentEarlierYear.Text = "Is this payment part of a payment made in an earlier income year for the same termination?";
            this.lblPaymentEarlierYear.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // rbgTransitional
            // 
            this.rbgTransitional.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbgTransitional.BindingControlSource = "EtpInformation.IsTransitionalAsInt";
            this.rbgTransitional.Location = new System.Drawing.Point(349, 446);
            this.rbgTransitional.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.rbgTransitional.Name = "rbgTransitional";
            this.rbgTransitional.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rbgTransitional.Properties.Appearance.Options.UseBackColor = true;
            this.rbgTransitional.Properties.Appearance.Options.UseTextOptions = true;
            this.rbgTransitional.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.rbgTransitional.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rbgTransitional.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Yes"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "No")});
            this.rbgTransitional.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.rbgTransitional.Size = new System.Drawing.Size(100, 22);
            this.rbgTransitional.TabIndex = 14;
            // 
            // lblETPHeading
            // 
            this.lblETPHeading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblETPHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblETPHeading.Location = new System.Drawing.Point(20, 399);
            this.lblETPHeading.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblETPHeading.Name = "lblETPHeading";
            this.lblETPHeading.Size = new System.Drawing.Size(367, 13);
            this.lblETPHeading.TabIndex = 10;
            this.lblETPHeading.Text = "Employment Termination Payment Additional Information";
            // 
            // lblTransition
            // 
            this.lblTransition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTransition.Location = new System.Drawing.Point(36, 451);
            this.lblTransition.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblTransition.Name = "lblTransition";
            this.lblTransition.Size = new System.Drawing.Size(310, 13);
            this.lblTransition.TabIndex = 13;
            this.lblTransition.Text = "Is this payment a transitional termination payment?";
            this.lblTransition.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // calPaymentDate
            // 
            this.calPaymentDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.calPaymentDate.BindingControlSource = "EtpInformation.PaymentDate";
            this.calPaymentDate.EditValue = null;
            this.calPaymentDate.Location = new System.Drawing.Point(470, 395);
            this.calPaymentDate.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.calPaymentDate.Name = "calPaymentDate";
            this.calPaymentDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calPaymentDate.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.calPaymentDate.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Optimistic;
            this.calPaymentDate.Properties.Mask.EditMask = "";
            this.calPaymentDate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.calPaymentDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.calPaymentDate.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.calPaymentDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.calPaymentDate.Size = new System.Drawing.Size(100, 20);
            this.calPaymentDate.TabIndex = 12;
            // 
            // lblPaymentDate
            // 
            this.lblPaymentDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPaymentDate.Location = new System.Drawing.Point(381, 399);
            this.lblPaymentDate.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblPaymentDate.Name = "lblPaymentDate";
            this.lblPaymentDate.Size = new System.Drawing.Size(86, 13);
            this.lblPaymentDate.TabIndex = 11;
            this.lblPaymentDate.Text = "Payment Date:";
            this.lblPaymentDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // EmployeePaymentSummaryToolStrip
            // 
            this.EmployeePaymentSummaryToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbReset});
            this.EmployeePaymentSummaryToolStrip.Location = new System.Drawing.Point(0, 0);
            this.EmployeePaymentSummaryToolStrip.Name = "EmployeePaymentSummaryToolStrip";
            this.EmployeePaymentSummaryToolStrip.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.EmployeePaymentSummaryToolStrip.Size = new System.Drawing.Size(590, 27);
            this.EmployeePaymentSummaryToolStrip.TabIndex = 44;
            this.EmployeePaymentSummaryToolStrip.Text = "PayEmployeeToolStrip";
            this.EmployeePaymentSummaryToolStrip.Visible = false;
            // 
            // tsbReset
            // 
            this.tsbReset.AutoToolTip = false;
            this.tsbReset.Image = global::VALNEVIK.Huxley.UI.Forms.Properties.Resources.Hux_edited_revert;
            this.tsbReset.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbReset.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.tsbReset.Name = "tsbReset";
            this.tsbReset.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.tsbReset.Size = new System.Drawing.Size(75, 27);
            this.tsbReset.Text = "&Reset All";
            this.tsbReset.Click += new System.EventHandler(this.tsbRecalc_Click);
            // 
            // cmbBenefitType
            // 
            this.cmbBenefitType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbBenefitType.BindingControlSource = "EtpInformation.BenefitType";
            this.cmbBenefitType.DataSource = null;
            this.cmbBenefitType.DisplayMember = "Value";
            this.cmbBenefitType.DropDownWidth = 0;
            this.cmbBenefitType.FormattingEnabled = true;
            this.cmbBenefitType.Location = new System.Drawing.Point(95, 416);
            this.cmbBenefitType.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.cmbBenefitType.Name = "cmbBenefitType";
            this.cmbBenefitType.Properties.AutoComplete = false;
            this.cmbBenefitType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBenefitType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbBenefitType.SelectedIndexSafe = -1;
            this.cmbBenefitType.SelectedValue = null;
            this.cmbBenefitType.Size = new System.Drawing.Size(170, 20);
            this.cmbBenefitType.TabIndex = 47;
            this.cmbBenefitType.ValueMember = "Key";
            this.cmbBenefitType.SelectedIndexChanged += new System.EventHandler(this.cmbBenefitType_SelectedIndexChanged);
            // 
            // lblBenefitCode
            // 
            this.lblBenefitCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBenefitCode.Location = new System.Drawing.Point(20, 447);
            this.lblBenefitCode.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblBenefitCode.Name = "lblBenefitCode";
            this.lblBenefitCode.Size = new System.Drawing.Size(77, 13);
            this.lblBenefitCode.TabIndex = 50;
            this.lblBenefitCode.Text = "Benefit Code:";
            this.lblBenefitCode.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblBenefitType
            // 
            this.lblBenefitType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBenefitType.Location = new System.Drawing.Point(20, 419);
            this.lblBenefitType.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblBenefitType.Name = "lblBenefitType";
            this.lblBenefitType.Size = new System.Drawing.Size(72, 13);
            this.lblBenefitType.TabIndex = 46;
            this.lblBenefitType.Text = "Benefit Type";
            this.lblBenefitType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // rbgDeathBenefitCodes
            // 
            this.rbgDeathBenefitCodes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbgDeathBenefitCodes.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.rbgDeathBenefitCodes.BindingControlSource = "EtpInformation.EtpDeathCodeAsInt";
            this.rbgDeathBenefitCodes.Location = new System.Drawing.Point(95, 440);
            this.rbgDeathBenefitCodes.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.rbgDeathBenefitCodes.Name = "rbgDeathBenefitCodes";
            this.rbgDeathBenefitCodes.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rbgDeathBenefitCodes.Properties.Appearance.Options.UseBackColor = true;
            this.rbgDeathBenefitCodes.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rbgDeathBenefitCodes.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "D"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "B"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "N"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(3, "T")});
            this.rbgDeathBenefitCodes.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.rbgDeathBenefitCodes.Size = new System.Drawing.Size(42, 79);
            this.rbgDeathBenefitCodes.TabIndex = 51;
            this.rbgDeathBenefitCodes.SelectedIndexChanged += new System.EventHandler(this.rbgDeathBenefitCodes_SelectedIndexChanged);
            // 
            // rbgLifeEtpCode
            // 
            this.rbgLifeEtpCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbgLifeEtpCode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.rbgLifeEtpCode.BindingControlSource = "EtpInformation.EtpCodeAsInt";
            this.rbgLifeEtpCode.Location = new System.Drawing.Point(95, 440);
            this.rbgLifeEtpCode.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.rbgLifeEtpCode.Name = "rbgLifeEtpCode";
            this.rbgLifeEtpCode.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rbgLifeEtpCode.Properties.Appearance.Options.UseBackColor = true;
            this.rbgLifeEtpCode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rbgLifeEtpCode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "R"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "O")});
            this.rbgLifeEtpCode.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.rbgLifeEtpCode.Size = new System.Drawing.Size(42, 42);
            this.rbgLifeEtpCode.TabIndex = 49;
            this.rbgLifeEtpCode.SelectedIndexChanged += new System.EventHandler(this.rbgLifeEtpCode_SelectedIndexChanged);
            // 
            // lblCodeDesc
            // 
            this.lblCodeDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCodeDesc.Location = new System.Drawing.Point(140, 444);
            this.lblCodeDesc.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblCodeDesc.Name = "lblCodeDesc";
            this.lblCodeDesc.Size = new System.Drawing.Size(260, 133);
            this.lblCodeDesc.TabIndex = 48;
            // 
            // rbgMultipleEtpCode
            // 
            this.rbgMultipleEtpCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbgMultipleEtpCode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.rbgMultipleEtpCode.BindingControlSource = "EtpInformation.EtpMultipleCodeAsInt";
            this.rbgMultipleEtpCode.Location = new System.Drawing.Point(95, 440);
            this.rbgMultipleEtpCode.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.rbgMultipleEtpCode.Name = "rbgMultipleEtpCode";
            this.rbgMultipleEtpCode.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rbgMultipleEtpCode.Properties.Appearance.Options.UseBackColor = true;
            this.rbgMultipleEtpCode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rbgMultipleEtpCode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "S"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "P")});
            this.rbgMultipleEtpCode.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.rbgMultipleEtpCode.Size = new System.Drawing.Size(42, 42);
            this.rbgMultipleEtpCode.TabIndex = 52;
            this.rbgMultipleEtpCode.SelectedIndexChanged += new System.EventHandler(this.rbgMultipleEtpCode_SelectedIndexChanged);
            // 
            // EmployeePaymentSummaryInfo
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rbgMultipleEtpCode);
            this.Controls.Add(this.rbgDeathBenefitCodes);
            this.Controls.Add(this.lblCodeDesc);
            this.Controls.Add(this.rbgLifeEtpCode);
            this.Controls.Add(this.lblEmploymentBasis);
            this.Controls.Add(this.lblBenefitType);
            this.Controls.Add(this.lblTypeOfDeathBenefit);
            this.Controls.Add(this.lblBenefitCode);
            this.Controls.Add(this.txtTaxFileNo);
            this.Controls.Add(this.cmbBenefitType);
            this.Controls.Add(this.rbgDeathBenefit);
            this.Controls.Add(this.lblTaxFileNo);
            this.Controls.Add(this.cmbTypeOfDeathBenefit);
            this.Controls.Add(this.lblDeathBenefit);
            this.Controls.Add(this.rbgPaymentEarlierYear);
            this.Controls.Add(this.lblAddressDisplay);
            this.Controls.Add(this.lblPaymentEarlierYear);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.rbgTransitional);
            this.Controls.Add(this.lblNameDisplay);
            this.Controls.Add(this.lblETPHeading);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblTransition);
            this.Controls.Add(this.calPaymentDate);
            this.Controls.Add(this.grdETPInfo);
            this.Controls.Add(this.lblPaymentDate);
            this.Controls.Add(this.grdEmployeePaymentSummaryInfo);
            this.Controls.Add(this.EmployeePaymentSummaryToolStrip);
            this.DisplayWithoutCents = true;
            this.FormProperties.FormButtonsState = VALNEVIK.Huxley.UI.API.Base.FormButtonsStates.CancelOk;
            this.FormProperties.FormCaption = "Employee Payment Summary Information";
            this.FormProperties.MergeToolStrip = this.EmployeePaymentSummaryToolStrip;
            this.FormProperties.ShowToolStrip = true;
            this.Name = "EmployeePaymentSummaryInfo";
            this.Size = new System.Drawing.Size(590, 584);
            this.WindowHelpID = VALNEVIK.Huxley.UI.API.Base.WindowID.CONTRACTS_EMPLOYEEPAYMENTSUMMARYINFORMATION;
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grdEmployeePaymentSummaryInfo_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.AccountGridLookupEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaxGridLookupEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CardGridLookupEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.JobGridLookupEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemGridLookupEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StdMoneyCalcEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PosOnlyMoneyCalcEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDateEdit.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationGridLookupEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActivityGridLookupEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemActivityGridLookupEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PayrollCategoryGridLookupEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryMemoEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdEmployeePaymentSummaryInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvEmployeePaymentSummaryInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdETPInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvETPInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemETPCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxFileNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbgDeathBenefit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTypeOfDeathBenefit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbgPaymentEarlierYear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbgTransitional.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calPaymentDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calPaymentDate.Properties)).EndInit();
            this.EmployeePaymentSummaryToolStrip.ResumeLayout(false);
            this.EmployeePaymentSummaryToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBenefitType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbgDeathBenefitCodes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbgLifeEtpCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbgMultipleEtpCode.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private Huxley.UI.Controls.External.ExtGridControl grdEmployeePaymentSummaryInfo;
        private Huxley.UI.Controls.External.ExtGridView grdvEmployeePaymentSummaryInfo;
        private Huxley.UI.Controls.External.ExtGridColumn grdColPSField;
        private Huxley.UI.Controls.External.ExtGridColumn grdColPSDescription;
        private Huxley.UI.Controls.External.ExtGridColumn grdColPSAmount;
        private Huxley.UI.Controls.External.ExtGridControl grdETPInfo;
        private Huxley.UI.Controls.External.ExtGridView grdvETPInfo;
        private Huxley.UI.Controls.External.ExtGridColumn grdColETPField;
        private Huxley.UI.Controls.External.ExtGridColumn grdColETPDescription;
        private Huxley.UI.Controls.External.ExtGridColumn grdColETPAmount;
        private Huxley.UI.Controls.Standard.StaLabel lblName;
        private Huxley.UI.Controls.Standard.StaLabel lblNameDisplay;
        private Huxley.UI.Controls.Standard.StaLabel lblAddressDisplay;
        private Huxley.UI.Controls.Standard.StaLabel lblAddress;
        private Huxley.UI.Controls.External.ExtTextEdit txtTaxFileNo;
        private Huxley.UI.Controls.Standard.StaLabel lblTaxFileNo;
        private Huxley.UI.Controls.Standard.StaLabel lblTransition;
        private Huxley.UI.Controls.External.ExtDateEdit calPaymentDate;
        private Huxley.UI.Controls.Standard.StaLabel lblPaymentDate;
        private Huxley.UI.Controls.Standard.StaLabel lblETPHeading;
        private Huxley.UI.Controls.External.ExtRadioGroup rbgTransitional;
        private Huxley.UI.Controls.External.ExtRadioGroup rbgDeathBenefit;
        private Huxley.UI.Controls.Standard.StaLabel lblDeathBenefit;
        private Huxley.UI.Controls.External.ExtRadioGroup rbgPaymentEarlierYear;
        private Huxley.UI.Controls.Standard.StaLabel lblPaymentEarlierYear;
        private Huxley.UI.Controls.External.ExtGridColumn grdColAmountChanged;
        private Huxley.UI.Controls.External.ExtGridColumn grdColETPAmountChanged;
        private Huxley.UI.Controls.Standard.StaLabel lblTypeOfDeathBenefit;
        private Huxley.UI.Controls.External.ExtComboBox cmbTypeOfDeathBenefit;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemETPCheckEdit;
        private Huxley.UI.Controls.Standard.StaToolStrip EmployeePaymentSummaryToolStrip;
        private Huxley.UI.Controls.Standard.StaToolStripButton tsbReset;
        private DevExpress.Utils.ToolTipController toolTipControllerGrid;
        private Huxley.UI.Controls.Standard.StaLabel lblEmploymentBasis;
        private Huxley.UI.Controls.External.ExtComboBox cmbBenefitType;
        private Huxley.UI.Controls.Standard.StaLabel lblBenefitCode;
        private Huxley.UI.Controls.Standard.StaLabel lblBenefitType;
        private Huxley.UI.Controls.External.ExtRadioGroup rbgDeathBenefitCodes;
        private Huxley.UI.Controls.External.ExtRadioGroup rbgLifeEtpCode;
        private Huxley.UI.Controls.Standard.StaLabel lblCodeDesc;
        private Huxley.UI.Controls.External.ExtRadioGroup rbgMultipleEtpCode;
	}
}
