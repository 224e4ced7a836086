namespace VALNEVIK.ARLive.UI.PaymentSummaries.Forms
{
    partial class PaymentSummaryIntroduction
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblWelcomeTitle = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            this.lblMessage1 = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            this.lblMessage2 = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            this.lblOption1 = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            this.lblOption2 = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            this.lblOption3 = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            this.pictInfo = new DevExpress.XtraEditors.PictureEdit();
            this.staLabel1 = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
            this.lblRefresherLine2 = new DevExpress.XtraEditors.LabelControl();
            this.linkLearnMore = new VALNEVIK.Huxley.UI.Controls.Standard.StaLinkLabel();
            this.lblRefresherLine1 = new DevExpress.XtraEditors.LabelControl();
            this.pictVideo = new System.Windows.Forms.PictureBox();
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
            ((System.ComponentModel.ISupportInitialize)(this.pictVideo)).BeginInit();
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
            // lblWelcomeTitle
            // 
            this.lblWelcomeTitle.AutoSize = true;
            this.lblWelcomeTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWelcomeTitle.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblWelcomeTitle.Location = new System.Drawing.Point(20, 20);
            this.lblWelcomeTitle.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblWelcomeTitle.Name = "lblWelcomeTitle";
            this.lblWelcomeTitle.Size = new System.Drawing.Size(347, 18);
            this.lblWelcomeTitle.TabIndex = 14;
            this.lblWelcomeTitle.Text = "Welcome to the Payment Summary Assistant";
            // 
            // lblMessage1
            // 
            this.lblMessage1.Location = new System.Drawing.Point(20, 60);
            this.lblMessage1.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.Size = new System.Drawing.Size(421, 32);
            this.lblMessage1.TabIndex = 15;
            this.lblMessage1.Text = "Here\'s where you prepare payment summaries for your employees, and create the pay" +
    "ment summary annual report for the ATO.";
            // 
            // lblMessage2
            // 
            this.lblMessage2.AutoSize = true;
            this.lblMessage2.Location = new System.Drawing.Point(20, 96);
            this.lblMessage2.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblMessage2.Name = "lblMessage2";
            this.lblMessage2.Size = new System.Drawing.Size(297, 13);
            this.lblMessage2.TabIndex = 16;
            this.lblMessage2.Text = "You can prepare and amend these payment summary types:";
            // 
            // lblOption1
            // 
            this.lblOption1.AutoSize = true;
            this.lblOption1.Location = new System.Drawing.Point(20, 120);
            this.lblOption1.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblOption1.Name = "lblOption1";
            this.lblOption1.Size = new System.Drawing.Size(139, 13);
            this.lblOption1.TabIndex = 17;
            this.lblOption1.Text = "   •  Individual non-business";
            // 
            // lblOption2
            // 
            this.lblOption2.AutoSize = true;
            this.lblOption2.Location = new System.Drawing.Point(20, 138);
            this.lblOption2.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblOption2.Name = "lblOption2";
            this.lblOption2.Size = new System.Drawing.Size(187, 13);
            this.lblOption2.TabIndex = 18;
            this.lblOption2.Text = "   •  Employment termination payment";
            // 
            // lblOption3
            // 
            this.lblOption3.AutoSize = true;
            this.lblOption3.Location = new System.Drawing.Point(20, 156);
            this.lblOption3.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblOption3.Name = "lblOption3";
            this.lblOption3.Size = new System.Drawing.Size(226, 13);
            this.lblOption3.TabIndex = 19;
            this.lblOption3.Text = "   •  Labour hire and other specified payments";
            // 
            // pictInfo
            // 
            this.pictInfo.EditValue = ((object)(VALNEVIK.ARLive.UI.PaymentSummaries.Properties.Resources.Icon_info));
            this.pictInfo.Location = new System.Drawing.Point(51, 231);
            this.pictInfo.Name = "pictInfo";
            this.pictInfo.Properties.AllowFocused = false;
            this.pictInfo.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictInfo.Properties.Appearance.Options.UseBackColor = true;
            this.pictInfo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictInfo.Properties.ShowMenu = false;
            this.pictInfo.Size = new System.Drawing.Size(24, 24);
            this.pictInfo.TabIndex = 1017;
            // 
            // staLabel1
            // 
            this.staLabel1.AutoSize = true;
            this.staLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staLabel1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.staLabel1.Location = new System.Drawing.Point(77, 233);
            this.staLabel1.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.staLabel1.Name = "staLabel1";
            this.staLabel1.Size = new System.Drawing.Size(255, 20);
            this.staLabel1.TabIndex = 1018;
            this.staLabel1.Text = "Your first time or need a refresher?";
            // 
            // lblRefresherLine2
            // 
            this.lblRefresherLine2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblRefresherLine2.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRefresherLine2.Location = new System.Drawing.Point(55, 289);
            this.lblRefresherLine2.Name = "lblRefresherLine2";
            this.lblRefresherLine2.Size = new System.Drawing.Size(95, 16);
            this.lblRefresherLine2.TabIndex = 1017;
            this.lblRefresherLine2.Text = "by following our ";
            // 
            // linkLearnMore
            // 
            this.linkLearnMore.AutoSize = true;
            this.linkLearnMore.Font = new System.Drawing.Font("Tahoma", 8.775F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLearnMore.Location = new System.Drawing.Point(147, 290);
            this.linkLearnMore.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.linkLearnMore.Name = "linkLearnMore";
            this.linkLearnMore.Size = new System.Drawing.Size(110, 14);
            this.linkLearnMore.TabIndex = 1021;
            this.linkLearnMore.TabStop = true;
            this.linkLearnMore.Text = "step by step guide";
            this.linkLearnMore.Click += new System.EventHandler(this.linkLearnMore_Click);
            // 
            // lblRefresherLine1
            // 
            this.lblRefresherLine1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblRefresherLine1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRefresherLine1.Location = new System.Drawing.Point(55, 270);
            this.lblRefresherLine1.Name = "lblRefresherLine1";
            this.lblRefresherLine1.Size = new System.Drawing.Size(218, 16);
            this.lblRefresherLine1.TabIndex = 1019;
            this.lblRefresherLine1.Text = "It\'s important to get this right, so start";
            // 
            // pictVideo
            // 
            this.pictVideo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictVideo.Image = ((System.Drawing.Image)(VALNEVIK.ARLive.UI.PaymentSummaries.Properties.Resources.IPM_PaymentSummaries));
            this.pictVideo.Location = new System.Drawing.Point(297, 270);
            this.pictVideo.Name = "pictVideo";
            this.pictVideo.Size = new System.Drawing.Size(136, 80);
            this.pictVideo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictVideo.TabIndex = 1023;
            this.pictVideo.TabStop = false;
            this.pictVideo.Click += new System.EventHandler(this.pictVideo_Click);
            // 
            // Appearance
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictVideo);
            this.Controls.Add(this.linkLearnMore);
            this.Controls.Add(this.lblRefresherLine1);
            this.Controls.Add(this.lblRefresherLine2);
            this.Controls.Add(this.staLabel1);
            this.Controls.Add(this.pictInfo);
            this.Controls.Add(this.lblOption3);
            this.Controls.Add(this.lblOption2);
            this.Controls.Add(this.lblOption1);
            this.Controls.Add(this.lblMessage2);
            this.Controls.Add(this.lblMessage1);
            this.Controls.Add(this.lblWelcomeTitle);
            this.FormProperties.ShowToolStrip = true;
            this.Name = "PaymentSummaryIntroduction";
            this.PageText = "Introduction";
            this.Size = new System.Drawing.Size(530, 515);
            this.WindowHelpContextID = 1;
            this.WindowHelpID = ((VALNEVIK.Huxley.UI.API.Base.WindowID)(121));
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
            ((System.ComponentModel.ISupportInitialize)(this.pictVideo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Huxley.UI.Controls.Standard.StaLabel lblWelcomeTitle;
        private Huxley.UI.Controls.Standard.StaLabel lblMessage1;
        private Huxley.UI.Controls.Standard.StaLabel lblMessage2;
        private Huxley.UI.Controls.Standard.StaLabel lblOption1;
        private Huxley.UI.Controls.Standard.StaLabel lblOption2;
        private Huxley.UI.Controls.Standard.StaLabel lblOption3;
        private DevExpress.XtraEditors.PictureEdit pictInfo;
        private Huxley.UI.Controls.Standard.StaLabel staLabel1;
        private DevExpress.XtraEditors.LabelControl lblRefresherLine2;
        private Huxley.UI.Controls.Standard.StaLinkLabel linkLearnMore;
        private DevExpress.XtraEditors.LabelControl lblRefresherLine1;
        private System.Windows.Forms.PictureBox pictVideo;
    }
}
