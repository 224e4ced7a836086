/*
 * Shows superannuation payroll categories in a read-only two-column grid with a checkable column,
 * and saves the selection when OK is clicked. SetupContainer has the controller load the
 * categories, and BindContainer points the grid at the controller's category collection. On OK the
 * save runs through PerformAction. On success the form closes and returns the controller's
 * container. Otherwise an alert is shown and the form stays open.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using VALNEVIK.ARLive.UI.PaymentSummaries.Controllers;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.Controls.External;
using VALNEVIK.Huxley.UI.Controls.Standard;
using VALNEVIK.Huxley.UI.Forms.BaseForms;
using VALNEVIK.Huxley.UI.Utilities;

namespace VALNEVIK.ARLive.UI.PaymentSummaries.Forms
{
    public class LinkSuperannuationCategories : BaseViewBusinessObject
    {
        private IContainer components;
        private ExtGridControl grdLinkSuperCategories;
        private ExtGridView grdvLinkSuperCategories;
        private ExtGridColumn grdColName;
        private ExtGridColumn grdColType;
        private StaLabel lblPageMessage;

        public LinkSuperannuationCategories()
        {
            InitializeComponent();
        }

        public LinkSuperannuationCategoriesController Controller
        {
            // A direct cast, so it throws InvalidCastException if the base controller is another
            // type.
            get { return (LinkSuperannuationCategoriesController)base.Controller; }
        }

        protected override void SetupContainer()
        {
            Controller.LinkSuperannuationCategoriesLoad();
        }

        protected override void BindContainer()
        {
            grdLinkSuperCategories.DataSource = Controller.SuperannuationPayrollCategories;
        }

        public override void OnOkClicked(ButtonClickedArgs args)
        {
            // Whether the form closes depends on PerformAction's result, because the save callback
            // itself always returns true.
            if (PerformAction(LinkSuperannuationCategoriesSave, null))
            {
                args.CloseForm = true;
                FormProperties.ReturnValue = Controller.GetReturnedIPaymentSummaryAssistantContainer();
            }
            else
            {
                MessageBoxAlert.Show(MessageBoxAlertType.Information, "Data cant be saved");
                args.CloseForm = false;
            }
        }

        /// <summary>
        /// Matches the callback PerformAction takes. The argument is unused.
        /// </summary>
        public bool LinkSuperannuationCategoriesSave(IEnumerable<IUIObject> temp)
        {
            Controller.LinkSuperannuationCategoriesSave();
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grdLinkSuperCategories = new VALNEVIK.Huxley.UI.Controls.External.ExtGridControl();
            this.grdvLinkSuperCategories = new VALNEVIK.Huxley.UI.Controls.External.ExtGridView();
            this.grdColName = new VALNEVIK.Huxley.UI.Controls.External.ExtGridColumn();
            this.grdColType = new VALNEVIK.Huxley.UI.Controls.External.ExtGridColumn();
            this.lblPageMessage = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            ((System.ComponentModel.ISupportInitialize)(this.grdLinkSuperCategories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvLinkSuperCategories)).BeginInit();
            this.SuspendLayout();
            // 
            // grdLinkSuperCategories
            // 
            this.grdLinkSuperCategories.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grdLinkSuperCategories.Location = new System.Drawing.Point(20, 50);
            this.grdLinkSuperCategories.MainView = this.grdvLinkSuperCategories;
            this.grdLinkSuperCategories.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.grdLinkSuperCategories.Name = "grdLinkSuperCategories";
            this.grdLinkSuperCategories.Size = new System.Drawing.Size(550, 330);
            this.grdLinkSuperCategories.TabIndex = 30;
            this.grdLinkSuperCategories.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvLinkSuperCategories});
            // 
            // grdvLinkSuperCategories
            // 
            this.grdvLinkSuperCategories.Appearance.EvenRow.BackColor = System.Drawing.Color.LightGray;
            this.grdvLinkSuperCategories.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdColName,
            this.grdColType});
            this.grdvLinkSuperCategories.GridControl = this.grdLinkSuperCategories;
            this.grdvLinkSuperCategories.HasCheckableColumn = true;
            this.grdvLinkSuperCategories.Name = "grdvLinkSuperCategories";
            this.grdvLinkSuperCategories.OptionsBehavior.FocusLeaveOnTab = true;
            this.grdvLinkSuperCategories.OptionsCustomization.AllowFilter = false;
            this.grdvLinkSuperCategories.OptionsCustomization.AllowQuickHideColumns = false;
            this.grdvLinkSuperCategories.OptionsDetail.EnableMasterViewMode = false;
            this.grdvLinkSuperCategories.OptionsHint.ShowColumnHeaderHints = false;
            this.grdvLinkSuperCategories.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdvLinkSuperCategories.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grdvLinkSuperCategories.OptionsView.ShowGroupPanel = false;
            this.grdvLinkSuperCategories.OptionsView.ShowIndicator = false;
            // 
            // grdColName
            // 
            this.grdColName.AppearanceCell.Options.UseTextOptions = true;
            this.grdColName.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.grdColName.Caption = "Name";
            this.grdColName.FieldName = "Description";
            this.grdColName.Name = "grdColName";
            this.grdColName.OptionsColumn.AllowEdit = false;
            this.grdColName.OptionsColumn.ReadOnly = true;
            this.grdColName.OptionsColumn.TabStop = false;
            this.grdColName.Visible = true;
            this.grdColName.VisibleIndex = 0;
            this.grdColName.Width = 200;
            // 
            // grdColType
            // 
            this.grdColType.AppearanceCell.Options.UseTextOptions = true;
            this.grdColType.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.grdColType.Caption = "Type";
            this.grdColType.FieldName = "ContributionBasisDescription";
            this.grdColType.Name = "grdColType";
            this.grdColType.OptionsColumn.AllowEdit = false;
            this.grdColType.OptionsColumn.FixedWidth = true;
            this.grdColType.OptionsColumn.ReadOnly = true;
            this.grdColType.OptionsColumn.TabStop = false;
            this.grdColType.Visible = true;
            this.grdColType.VisibleIndex = 1;
            this.grdColType.Width = 263;
            // 
            // lblPageMessage
            // 
            this.lblPageMessage.Location = new System.Drawing.Point(20, 20);
            this.lblPageMessage.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblPageMessage.Name = "lblPageMessage";
            this.lblPageMessage.Size = new System.Drawing.Size(456, 15);
            this.lblPageMessage.TabIndex = 26;
            this.lblPageMessage.Text = "Select the superannuation categories to be reported on PAYG payment summaries.";
            // 
            // Appearance
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdLinkSuperCategories);
            this.Controls.Add(this.lblPageMessage);
            this.FormProperties.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.FormProperties.FormButtonsState = VALNEVIK.Huxley.UI.API.Base.FormButtonsStates.Help | VALNEVIK.Huxley.UI.API.Base.FormButtonsStates.Ok | VALNEVIK.Huxley.UI.API.Base.FormButtonsStates.Cancel;
            this.FormProperties.FormCaption = "Link Superannuation Categories";
            this.FormProperties.ShowToolStrip = true;
            this.Name = "LinkSuperannuationCategories";
            this.Size = new System.Drawing.Size(590, 400);
            ((System.ComponentModel.ISupportInitialize)(this.grdLinkSuperCategories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvLinkSuperCategories)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
