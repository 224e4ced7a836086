namespace VALNEVIK.ARLive.UI.PaymentSummaries.Forms
{
    partial class PaymentSummaryCreateEMPDUPE
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private VALNEVIK.Huxley.UI.Controls.Standard.StaLabel lblPageMessage2;
        private VALNEVIK.Huxley.UI.Controls.Standard.StaLabel lblPageMessage;
        private VALNEVIK.Huxley.UI.Controls.Standard.StaLabel lblPageTitle;
        private VALNEVIK.Huxley.UI.Controls.External.ExtSimpleButton btnCreateEMPDUPEFile;
        private VALNEVIK.Huxley.UI.Controls.Standard.StaLabel lblHeadingLodgeReport;
        private VALNEVIK.Huxley.UI.Controls.Standard.StaLabel lblPageMessage3;
        private VALNEVIK.Huxley.UI.Controls.External.ExtSimpleButton btnBusinessPortal;
        private VALNEVIK.Huxley.UI.Controls.Standard.StaLabel lblHeadingSaveReport;
        private VALNEVIK.Huxley.UI.Controls.Standard.StaLinkLabel linkAtoInstructions;
        private DevExpress.XtraEditors.LabelControl lblLodgeOnlineHelp;
        private DevExpress.XtraEditors.PictureEdit pictInfo;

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
            this.lblPageMessage2 = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            this.lblPageMessage = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            this.lblPageTitle = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            this.btnCreateEMPDUPEFile = new VALNEVIK.Huxley.UI.Controls.External.ExtSimpleButton();
            this.lblHeadingLodgeReport = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            this.lblPageMessage3 = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            this.btnBusinessPortal = new VALNEVIK.Huxley.UI.Controls.External.ExtSimpleButton();
            this.lblHeadingSaveReport = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            this.linkAtoInstructions = new VALNEVIK.Huxley.UI.Controls.Standard.StaLinkLabel();
            this.lblLodgeOnlineHelp = new DevExpress.XtraEditors.LabelControl();
            this.pictInfo = new DevExpress.XtraEditors.PictureEdit();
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
            ((System.ComponentModel.ISupportInitialize)(this.pictInfo.Properties)).BeginInit();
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
            this.lblPageMessage2.AutoSize = true;
            this.lblPageMessage2.Location = new System.Drawing.Point(20, 106);
            this.lblPageMessage2.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblPageMessage2.Name = "lblPageMessage2";
            this.lblPageMessage2.Size = new System.Drawing.Size(278, 13);
            this.lblPageMessage2.TabIndex = 15;
            this.lblPageMessage2.Text = "Save the report in a format you can lodge with the ATO.";
            // 
            // lblPageMessage
            // 
            this.lblPageMessage.AutoSize = true;
            this.lblPageMessage.Location = new System.Drawing.Point(20, 55);
            this.lblPageMessage.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblPageMessage.Name = "lblPageMessage";
            this.lblPageMessage.Size = new System.Drawing.Size(298, 13);
            this.lblPageMessage.TabIndex = 14;
            this.lblPageMessage.Text = "Ready to lodge your PAYG payment summary annual report?";
            // 
            // lblPageTitle
            // 
            this.lblPageTitle.AutoSize = true;
            this.lblPageTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPageTitle.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblPageTitle.Location = new System.Drawing.Point(20, 20);
            this.lblPageTitle.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblPageTitle.Name = "lblPageTitle";
            this.lblPageTitle.Size = new System.Drawing.Size(364, 20);
            this.lblPageTitle.TabIndex = 13;
            this.lblPageTitle.Text = "Lodge the Payment Summary Annual Report";
            // 
            // btnCreateEMPDUPEFile
            // 
            this.btnCreateEMPDUPEFile.Appearance.Options.UseTextOptions = true;
            this.btnCreateEMPDUPEFile.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnCreateEMPDUPEFile.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btnCreateEMPDUPEFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCreateEMPDUPEFile.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnCreateEMPDUPEFile.Location = new System.Drawing.Point(293, 140);
            this.btnCreateEMPDUPEFile.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.btnCreateEMPDUPEFile.Name = "btnCreateEMPDUPEFile";
            this.btnCreateEMPDUPEFile.Size = new System.Drawing.Size(184, 23);
            this.btnCreateEMPDUPEFile.TabIndex = 18;
            this.btnCreateEMPDUPEFile.Text = "Save Pay&ment Summary Report";
            this.btnCreateEMPDUPEFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCreateEMPDUPEFile.Click += new System.EventHandler(this.btnCreateEMPDUPEFile_Click);
            // 
            // lblHeadingLodgeReport
            // 
            this.lblHeadingLodgeReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeadingLodgeReport.Location = new System.Drawing.Point(19, 190);
            this.lblHeadingLodgeReport.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblHeadingLodgeReport.Name = "lblHeadingLodgeReport";
            this.lblHeadingLodgeReport.Size = new System.Drawing.Size(431, 15);
            this.lblHeadingLodgeReport.TabIndex = 19;
            this.lblHeadingLodgeReport.Text = "2. Lodge the payment summary annual report";
            // 
            // lblPageMessage3
            // 
            this.lblPageMessage3.AutoSize = true;
            this.lblPageMessage3.Location = new System.Drawing.Point(20, 209);
            this.lblPageMessage3.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblPageMessage3.Name = "lblPageMessage3";
            this.lblPageMessage3.Size = new System.Drawing.Size(397, 13);
            this.lblPageMessage3.TabIndex = 20;
            this.lblPageMessage3.Text = "Go to the ATO\'s Business Portal website and upload the report. AUSkey required.";
            // 
            // btnBusinessPortal
            // 
            this.btnBusinessPortal.Appearance.Options.UseTextOptions = true;
            this.btnBusinessPortal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnBusinessPortal.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btnBusinessPortal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBusinessPortal.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnBusinessPortal.Location = new System.Drawing.Point(293, 243);
            this.btnBusinessPortal.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.btnBusinessPortal.Name = "btnBusinessPortal";
            this.btnBusinessPortal.Size = new System.Drawing.Size(184, 23);
            this.btnBusinessPortal.TabIndex = 21;
            this.btnBusinessPortal.Text = "Go to the Business &Portal";
            this.btnBusinessPortal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnBusinessPortal.Click += new System.EventHandler(this.btnBusinessPortal_Click);
            // 
            // lblHeadingSaveReport
            // 
            this.lblHeadingSaveReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeadingSaveReport.Location = new System.Drawing.Point(19, 87);
            this.lblHeadingSaveReport.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblHeadingSaveReport.Name = "lblHeadingSaveReport";
            this.lblHeadingSaveReport.Size = new System.Drawing.Size(431, 15);
            this.lblHeadingSaveReport.TabIndex = 23;
            this.lblHeadingSaveReport.Text = "1. Save the payment summary annual report (EMPDUPE)";
            // 
            // linkAtoInstructions
            // 
            this.linkAtoInstructions.AutoSize = true;
            this.linkAtoInstructions.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkAtoInstructions.Location = new System.Drawing.Point(340, 309);
            this.linkAtoInstructions.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.linkAtoInstructions.Name = "linkAtoInstructions";
            this.linkAtoInstructions.Size = new System.Drawing.Size(111, 16);
            this.linkAtoInstructions.TabIndex = 1026;
            this.linkAtoInstructions.TabStop = true;
            this.linkAtoInstructions.Text = "ATO\'s instructions";
            this.linkAtoInstructions.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkAtoInstructions_LinkClicked);
            // 
            // lblLodgeOnlineHelp
            // 
            this.lblLodgeOnlineHelp.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblLodgeOnlineHelp.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLodgeOnlineHelp.Location = new System.Drawing.Point(50, 309);
            this.lblLodgeOnlineHelp.Name = "lblLodgeOnlineHelp";
            this.lblLodgeOnlineHelp.Size = new System.Drawing.Size(289, 16);
            this.lblLodgeOnlineHelp.TabIndex = 1025;
            this.lblLodgeOnlineHelp.Text = "To learn about lodging online and AUSkey, see the";
            // 
            // pictInfo
            // 
            this.pictInfo.EditValue = global::VALNEVIK.ARLive.UI.PaymentSummaries.Properties.Resources.Icon_info;
            this.pictInfo.Location = new System.Drawing.Point(22, 306);
            this.pictInfo.Name = "pictInfo";
            this.pictInfo.Properties.AllowFocused = false;
            this.pictInfo.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictInfo.Properties.Appearance.Options.UseBackColor = true;
            this.pictInfo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictInfo.Properties.ShowMenu = false;
            this.pictInfo.Size = new System.Drawing.Size(24, 24);
            this.pictInfo.TabIndex = 1024;
            // 
            // PaymentSummaryCreateEMPDUPE
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linkAtoInstructions);
            this.Controls.Add(this.lblLodgeOnlineHelp);
            this.Controls.Add(this.pictInfo);
            this.Controls.Add(this.lblHeadingSaveReport);
            this.Controls.Add(this.btnBusinessPortal);
            this.Controls.Add(this.lblPageMessage3);
            this.Controls.Add(this.lblHeadingLodgeReport);
            this.Controls.Add(this.btnCreateEMPDUPEFile);
            this.Controls.Add(this.lblPageMessage2);
            this.Controls.Add(this.lblPageMessage);
            this.Controls.Add(this.lblPageTitle);
            this.FormProperties.ShowToolStrip = true;
            this.Name = "PaymentSummaryCreateEMPDUPE";
            this.PageText = "Lodge Payment Summaries";
            this.Size = new System.Drawing.Size(530, 515);
            this.WindowHelpContextID = 8;
            this.WindowHelpID = VALNEVIK.Huxley.UI.API.Base.WindowID.CURR_LODGE_PAYMENT_SUMMARY;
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
            ((System.ComponentModel.ISupportInitialize)(this.pictInfo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
