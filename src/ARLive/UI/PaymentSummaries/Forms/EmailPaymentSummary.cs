/*
 * Provides a view for choosing employees in a grid, editing each one's email address, subject and
 * message, and emailing their payment summaries. Most of the work is done by
 * EmailPaymentSummaryController. The view attaches itself to the controller during setup and
 * detaches when closed. It gives the controller the source list and forwards edits, validation and
 * the send request to it. The grid's selected row drives the three text boxes, which are filled
 * from that row's EmployeeWithEmail, or cleared and disabled when no row is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraGrid.Views.Base;

using VALNEVIK.ARLive.UI.PaymentSummaries.Controllers;
using VALNEVIK.ARLive.UI.PaymentSummaries.Models;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Core.Validation;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.API.Enums;
using VALNEVIK.Huxley.UI.Controls.External;
using VALNEVIK.Huxley.UI.Forms.BaseForms;
using VALNEVIK.Huxley.UI.Framework.Exception;
using VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries;

namespace VALNEVIK.ARLive.UI.PaymentSummaries.Forms
{
    [ToolboxItem(true)]
    public class EmailPaymentSummary : BaseViewContainer, IEmailPaymentSummary
    {
        private System.ComponentModel.IContainer components;
        private VALNEVIK.Huxley.UI.Controls.Standard.StaLabel lblMessage;
        private VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit txtSubject;
        private VALNEVIK.Huxley.UI.Controls.Standard.StaLabel lblSubject;
        private VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit txtEmail;
        private VALNEVIK.Huxley.UI.Controls.Standard.StaLabel lblEmailAddress;
        private VALNEVIK.Huxley.UI.Controls.External.ExtGridControl grdEmailPaymentSummary;
        private VALNEVIK.Huxley.UI.Controls.External.ExtGridView grdvEmailPaymentSummary;
        private VALNEVIK.Huxley.UI.Controls.External.ExtGridColumn colPaySlipEmail;
        private VALNEVIK.Huxley.UI.Controls.External.ExtGridColumn colEmployeeName;
        private VALNEVIK.Huxley.UI.Controls.External.ExtMemoEdit txtMessage;

        public EmailPaymentSummary()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Casts the base controller, so assigning any other controller type throws an
        /// InvalidCastException on first use.
        /// </summary>
        public EmailPaymentSummaryController Controller => (EmailPaymentSummaryController)base.Controller;

        public void CloseEmailAddressBlinky()
        {
            var container = txtEmail.Parent as IViewContainer;
            if (container == null) { throw new HuxleyUIException(UIExceptionCode.ControlContainerNotImplementIViewContainterInterface); }

            container.ClearBlinky(txtEmail);
        }

        /// <summary>
        /// Can be null when the grid has no selected row, so callers check for null before using
        /// it.
        /// </summary>
        public EmployeeWithEmail CurrentlySelectedEmployee => grdEmailPaymentSummary.GetSelectedItem<EmployeeWithEmail>();

        public void RefreshGrid()
        {
            grdvEmailPaymentSummary.RefreshData();
        }

        protected override void SetupContainer()
        {
            base.SetupContainer();
            // Gives the controller this view; it is paired with Attach(null) in OnFormClosed.
            Controller.Attach(this);
        }

        public void ValidateEmail()
        {
            Controller.ValidateEmail(txtEmail);
        }

        public override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // Detaches the view so the controller no longer refers to a closed form.
            Controller.Attach(null);
        }

        /// <summary>
        /// Order matters: the controller's source is set first, because the bound list is derived
        /// from it. The OK button state and text boxes are then refreshed from the new data.
        /// </summary>
        public void UpdateItems(IList<UIEmployeePaymentSummary> newList)
        {
            Controller.SetOriginalSource(newList);
            grdEmailPaymentSummary.DataSource = Controller.GetEmployeeListToBind();
            UpdateOkButtonState();
            RefreshContainer();
        }

        private void grdvEmailPaymentSummary_CheckColumnCheckedChanged(object sender, CheckedChangedArgs e)
        {
            UpdateOkButtonState(); 
        }

        public void UpdateOkButtonState()
        {
            Controller.UpdateOkButtonState();
        }

        public void StartEmailing(ButtonClickedArgs args)
        {
            // The form stays open by default; only the result of a send can set this to true.
            args.CloseForm = false;

            if (!Controller.VerifyReadOnlyStatus())
            { return; }

            // The callback selects each rejected item in the grid, so the user can see which row
            // failed before focus moves to the first flagged control.
            if (!Controller.ValidateCheckedItems(e => grdEmailPaymentSummary.SetSelectedItem(e)))
            {
                SetFocusToFirstBlinky();
                return;
            }
            
            // Sending errors that PerformAction handles, such as an address validation failure,
            // leave the form open.
            args.CloseForm = PerformAction(() => Controller.SendEmails());
        }

        /// <summary>
        /// A null row leaves the boxes unchanged; clearing them is left to ResetTextBoxes.
        /// </summary>
        private void SetSelectedRow(EmployeeWithEmail selectedRow)
        {
            if (selectedRow != null) 
            {
                txtEmail.Text = selectedRow.EmailAddress;
                txtSubject.Text = selectedRow.Subject;
                txtMessage.Text = selectedRow.Message;
                SetTextBoxesEnabled(true);
            }  
        }

        private void ResetTextBoxes()
        {
            txtEmail.Text = string.Empty;
            txtSubject.Text = string.Empty;
            txtMessage.Text = string.Empty;
            SetTextBoxesEnabled(false);
        }

        private void SetTextBoxesEnabled(bool enable)
        {
            txtEmail.Enabled = enable;
            txtSubject.Enabled = enable;
            txtMessage.Enabled = enable;
        }
        
        private void txtEmail_Validated(object sender, EventArgs e)
        {
            // Validated fires after the edit loses focus. Wrapping the update in PerformAction
            // routes failures through the same handling as SendEmails.
            PerformAction(() => { Controller.UpdateModifiedEmailToCard(sender, txtEmail.Text); });
        }

        private void txtSubject_EditValueChanged(object sender, EventArgs e)
        {
            Controller.ValidateSubject(sender, txtSubject.Text);
        }

        /// <summary>
        /// The message is written straight into the selected model, while subject and email edits
        /// go through the controller.
        /// </summary>
        private void txtMessage_EditValueChanged(object sender, EventArgs e)
        {
            if (CurrentlySelectedEmployee != null)
            {
                CurrentlySelectedEmployee.Message = txtMessage.Text;
            }
        }

        private void txtEmail_EditValueChanged(object sender, EventArgs e)
        {
            Controller.ValidateEmail(sender);
        }

        public override void RefreshContainer()
        {
            // Reads the grid selection once and reuses it for the null check and the copy.
            var currentlySelectedEmployee = CurrentlySelectedEmployee;
            if (currentlySelectedEmployee != null)
            {
                SetSelectedRow(currentlySelectedEmployee);
            }            
            else
            {
                ResetTextBoxes();
            }
            base.RefreshContainer();
        }

        private void grdvEmailPaymentSummary_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Negative handles are not data rows, for example when no row is focused, so they
            // leave the boxes as they are.
            if (e.FocusedRowHandle >= 0)
            {
                SetSelectedRow(CurrentlySelectedEmployee);
            }
        }

        protected override bool HandlePerformActionException(Exception exception)
        {
            var apiValidationException = exception as HuxleyValidationException;
            if (apiValidationException != null)
            {
                // Only the first validation result is examined; it is null if the exception
                // carries none. The controller decides whether that result is handled, and
                // otherwise base handling applies.
                var result = apiValidationException.ValidationResults.FirstOrDefault();
                if (Controller.HandleUpdateEmailAddressValidationResult(result))
                { return true; }
            }

            return base.HandlePerformActionException(exception);
        }

        public void UpdateAllEmployeeEmailContent()
        {
            // RefreshContainer reloads the text boxes from the selected row so they show the
            // content the controller has just changed.
            Controller.UpdateAllEmployeeEmailContent();
            RefreshContainer();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the labels, text boxes and grid. The grid shows employee name and email address
        /// in read-only columns, sorted by name, with a check column. The handlers that forward
        /// edits and selection changes to the methods above are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMessage = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            this.txtSubject = new VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit();
            this.lblSubject = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            this.txtEmail = new VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit();
            this.lblEmailAddress = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            this.grdEmailPaymentSummary = new VALNEVIK.Huxley.UI.Controls.External.ExtGridControl();
            this.grdvEmailPaymentSummary = new VALNEVIK.Huxley.UI.Controls.External.ExtGridView();
            this.colEmployeeName = new VALNEVIK.Huxley.UI.Controls.External.ExtGridColumn();
            this.colPaySlipEmail = new VALNEVIK.Huxley.UI.Controls.External.ExtGridColumn();
            this.txtMessage = new VALNEVIK.Huxley.UI.Controls.External.ExtMemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdEmailPaymentSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvEmailPaymentSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMessage.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Font = new System.Drawing.Font("Tahoma", 6.552F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.Location = new System.Drawing.Point(187, 70);
            this.lblMessage.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(44, 11);
            this.lblMessage.TabIndex = 11;
            this.lblMessage.Text = "Message:";
            // 
            // txtSubject
            // 
            this.txtSubject.BindingControlSource = "EventId";
            this.txtSubject.IsPreFilled = false;
            this.txtSubject.Location = new System.Drawing.Point(244, 40);
            this.txtSubject.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.NonPreFillForeColor = System.Drawing.Color.Empty;
            this.txtSubject.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.txtSubject.Properties.Appearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtSubject.Properties.Appearance.Options.UseTextOptions = true;
            this.txtSubject.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txtSubject.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.txtSubject.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtSubject.Size = new System.Drawing.Size(269, 20);
            this.txtSubject.TabIndex = 10;
            this.txtSubject.EditValueChanged += new System.EventHandler(this.txtSubject_EditValueChanged);
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Font = new System.Drawing.Font("Tahoma", 6.552F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubject.Location = new System.Drawing.Point(193, 43);
            this.lblSubject.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(39, 11);
            this.lblSubject.TabIndex = 9;
            this.lblSubject.Text = "Subject:";
            // 
            // txtEmail
            // 
            this.txtEmail.BindingControlSource = "";
            this.txtEmail.IsPreFilled = false;
            this.txtEmail.Location = new System.Drawing.Point(244, 13);
            this.txtEmail.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.NonPreFillForeColor = System.Drawing.Color.Empty;
            this.txtEmail.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.txtEmail.Properties.Appearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtEmail.Properties.Appearance.Options.UseTextOptions = true;
            this.txtEmail.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txtEmail.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.txtEmail.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtEmail.Properties.MaxLength = 255;
            this.txtEmail.Size = new System.Drawing.Size(269, 20);
            this.txtEmail.TabIndex = 8;
            this.txtEmail.EditValueChanged += new System.EventHandler(this.txtEmail_EditValueChanged);
            this.txtEmail.Validated += new System.EventHandler(this.txtEmail_Validated);
            // 
            // lblEmailAddress
            // 
            this.lblEmailAddress.AutoSize = true;
            this.lblEmailAddress.Font = new System.Drawing.Font("Tahoma", 6.552F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmailAddress.Location = new System.Drawing.Point(163, 16);
            this.lblEmailAddress.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblEmailAddress.Name = "lblEmailAddress";
            this.lblEmailAddress.Size = new System.Drawing.Size(67, 11);
            this.lblEmailAddress.TabIndex = 7;
            this.lblEmailAddress.Text = "Email Address:";
            // 
            // grdEmailPaymentSummary
            // 
            this.grdEmailPaymentSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdEmailPaymentSummary.Location = new System.Drawing.Point(22, 177);
            this.grdEmailPaymentSummary.MainView = this.grdvEmailPaymentSummary;
            this.grdEmailPaymentSummary.Margin = new System.Windows.Forms.Padding(0);
            this.grdEmailPaymentSummary.Name = "grdEmailPaymentSummary";
            this.grdEmailPaymentSummary.Size = new System.Drawing.Size(710, 203);
            this.grdEmailPaymentSummary.TabIndex = 14;
            this.grdEmailPaymentSummary.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvEmailPaymentSummary});
            // 
            // grdvEmailPaymentSummary
            // 
            this.grdvEmailPaymentSummary.AllowStoreIsolateGridLayoutName = null;
            this.grdvEmailPaymentSummary.Appearance.EvenRow.BackColor = System.Drawing.Color.LightGray;
            this.grdvEmailPaymentSummary.AutoResizeBasedOnRows = false;
            this.grdvEmailPaymentSummary.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colEmployeeName,
            this.colPaySlipEmail});
            this.grdvEmailPaymentSummary.DrilldownColumnIndex = 1;
            this.grdvEmailPaymentSummary.GridControl = this.grdEmailPaymentSummary;
            this.grdvEmailPaymentSummary.HasCheckableColumn = true;
            this.grdvEmailPaymentSummary.Name = "grdvEmailPaymentSummary";
            this.grdvEmailPaymentSummary.OptionsBehavior.FocusLeaveOnTab = true;
            this.grdvEmailPaymentSummary.OptionsCustomization.AllowFilter = false;
            this.grdvEmailPaymentSummary.OptionsCustomization.AllowQuickHideColumns = false;
            this.grdvEmailPaymentSummary.OptionsDetail.EnableMasterViewMode = false;
            this.grdvEmailPaymentSummary.OptionsHint.ShowColumnHeaderHints = false;
            this.grdvEmailPaymentSummary.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdvEmailPaymentSummary.OptionsView.EnableAppearanceEvenRow = true;
            this.grdvEmailPaymentSummary.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grdvEmailPaymentSummary.OptionsView.ShowGroupPanel = false;
            this.grdvEmailPaymentSummary.OptionsView.ShowIndicator = false;
            this.grdvEmailPaymentSummary.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colEmployeeName, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.grdvEmailPaymentSummary.CheckColumnCheckedChanged += new VALNEVIK.Huxley.UI.Controls.External.CheckedChangedEventHandler(this.grdvEmailPaymentSummary_CheckColumnCheckedChanged);
            this.grdvEmailPaymentSummary.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grdvEmailPaymentSummary_FocusedRowChanged);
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
            this.colEmployeeName.OptionsColumn.TabStop = false;
            this.colEmployeeName.OptionsFilter.ImmediateUpdateAutoFilter = false;
            this.colEmployeeName.Visible = true;
            this.colEmployeeName.VisibleIndex = 0;
            this.colEmployeeName.Width = 241;
            // 
            // colPaySlipEmail
            // 
            this.colPaySlipEmail.AppearanceCell.Options.UseTextOptions = true;
            this.colPaySlipEmail.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colPaySlipEmail.AppearanceHeader.Options.UseTextOptions = true;
            this.colPaySlipEmail.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPaySlipEmail.Caption = "Email Address";
            this.colPaySlipEmail.FieldName = "EmailAddress";
            this.colPaySlipEmail.MinWidth = 90;
            this.colPaySlipEmail.Name = "colPaySlipEmail";
            this.colPaySlipEmail.OptionsColumn.AllowEdit = false;
            this.colPaySlipEmail.OptionsColumn.AllowMove = false;
            this.colPaySlipEmail.OptionsColumn.TabStop = false;
            this.colPaySlipEmail.OptionsFilter.ImmediateUpdateAutoFilter = false;
            this.colPaySlipEmail.Visible = true;
            this.colPaySlipEmail.VisibleIndex = 1;
            this.colPaySlipEmail.Width = 90;
            // 
            // txtMessage
            // 
            this.txtMessage.BindingControlSource = "Message";
            this.txtMessage.Location = new System.Drawing.Point(244, 69);
            this.txtMessage.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Properties.Appearance.Options.UseTextOptions = true;
            this.txtMessage.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txtMessage.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.txtMessage.Size = new System.Drawing.Size(269, 94);
            this.txtMessage.TabIndex = 4;
            this.txtMessage.EditValueChanged += new System.EventHandler(this.txtMessage_EditValueChanged);
            // 
            // EmailPaymentSummary
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.grdEmailPaymentSummary);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.txtSubject);
            this.Controls.Add(this.lblSubject);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.lblEmailAddress);
            this.FormProperties.ShowToolStrip = true;
            this.Name = "EmailPaymentSummary";
            this.Size = new System.Drawing.Size(750, 400);
            this.WindowHelpID = VALNEVIK.Huxley.UI.API.Base.WindowID.EmailPaymentSummary;
            ((System.ComponentModel.ISupportInitialize)(this.txtSubject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdEmailPaymentSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvEmailPaymentSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMessage.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
