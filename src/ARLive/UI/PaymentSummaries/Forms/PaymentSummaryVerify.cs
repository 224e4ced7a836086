/*
 * A wizard page that shows payment summary totals for three categories: individual non-business,
 * ETP, and labour hire and other specified payments. For each it shows a record count, the tax
 * withheld and the gross payments. Each time the page is activated, it calls the controller's
 * activation hook and then copies nine strings from the controller into labels. The button asks
 * the controller to show the verification report.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VALNEVIK.ARLive.UI.PaymentSummaries.Controllers;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.Forms.BaseForms;

namespace VALNEVIK.ARLive.UI.PaymentSummaries.Forms
{
	public class PaymentSummaryVerify : BaseViewWizardPage, IAllowReinjectOfData
	{
		private IContainer components;

		private Huxley.UI.Controls.Standard.StaLabel lblPageMessage;

		private Huxley.UI.Controls.Standard.StaLabel lblPageTitle;

		private Huxley.UI.Controls.Standard.StaLabel lblPageMessage2;

		private Huxley.UI.Controls.Standard.StaLabel lblPageMessage3;

		private Huxley.UI.Controls.External.ExtPanelControl pnlVerify;

		private Huxley.UI.Controls.Standard.StaLabel lblHeadingNoOfRecords;

		private Huxley.UI.Controls.Standard.StaLabel lblIndividual;

		private Huxley.UI.Controls.Standard.StaLabel lblHeadingGrossPayments;

		private Huxley.UI.Controls.Standard.StaLabel lblHeadingTaxWithheld;

		private Huxley.UI.Controls.Standard.StaLabel lblLabourHire;

		private Huxley.UI.Controls.Standard.StaLabel lblETP;

		private Huxley.UI.Controls.External.ExtSimpleButton btnPreviewReport;

		private Huxley.UI.Controls.Standard.StaLabel txtIndividualRecords;

		private Huxley.UI.Controls.Standard.StaLabel txtIndividualTaxWithheld;

		private Huxley.UI.Controls.Standard.StaLabel txtIndividualGrossPayments;

		private Huxley.UI.Controls.Standard.StaLabel txtETPRecords;

		private Huxley.UI.Controls.Standard.StaLabel txtETPTaxWithheld;

		private Huxley.UI.Controls.Standard.StaLabel txtETPGrossPayments;

		private Huxley.UI.Controls.Standard.StaLabel txtLabourHireRecords;

		private Huxley.UI.Controls.Standard.StaLabel txtLabourHireTaxWithheld;

		private Huxley.UI.Controls.Standard.StaLabel txtLabourHireGrossPayments;

		/// <summary>
		/// The cast throws InvalidCastException if the base controller is not a
		/// PaymentSummaryController.
		/// </summary>
		public PaymentSummaryController Controller => (PaymentSummaryController)base.Controller;

		public PaymentSummaryVerify()
		{
			InitializeComponent();
		}

		private void btnPreviewReport_Click(object sender, EventArgs e)
		{
			Controller.DisplayVerificationReport();
		}

		public override void OnPageActivated(PageActivatedEventArgs args = null)
		{
			// This runs before the nine property reads, so anything it sets up on the controller
			// is in place when they are read. The strings are shown as given, with no formatting
			// on this page.
			Controller.PaymentSummaryVerifyPageActivated();
			// This replaces the design-time placeholder texts ("999", "$9,999.00") on every
			// activation, so the placeholders never stay on screen once the page is active.
			txtIndividualRecords.Text = Controller.IndividualRecords;
			txtIndividualTaxWithheld.Text = Controller.IndividualTaxWithheld;
			txtIndividualGrossPayments.Text = Controller.IndividualGrossPayments;
			txtETPRecords.Text = Controller.EtpRecords;
			txtETPTaxWithheld.Text = Controller.EtpTaxWithheld;
			txtETPGrossPayments.Text = Controller.EtpGrossPayments;
			txtLabourHireRecords.Text = Controller.LabourHireRecords;
			txtLabourHireTaxWithheld.Text = Controller.LabourHireTaxWithheld;
			txtLabourHireGrossPayments.Text = Controller.LabourHireGrossPayments;
		}

		protected override void Dispose(bool disposing)
		{
			// Only the explicit Dispose path releases components, and only when the field has been
			// set.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			lblPageMessage = new Huxley.UI.Controls.Standard.StaLabel();
			lblPageTitle = new Huxley.UI.Controls.Standard.StaLabel();
			lblPageMessage2 = new Huxley.UI.Controls.Standard.StaLabel();
			lblPageMessage3 = new Huxley.UI.Controls.Standard.StaLabel();
			pnlVerify = new Huxley.UI.Controls.External.ExtPanelControl();
			lblLabourHire = new Huxley.UI.Controls.Standard.StaLabel();
			lblETP = new Huxley.UI.Controls.Standard.StaLabel();
			lblHeadingGrossPayments = new Huxley.UI.Controls.Standard.StaLabel();
			lblHeadingTaxWithheld = new Huxley.UI.Controls.Standard.StaLabel();
			lblHeadingNoOfRecords = new Huxley.UI.Controls.Standard.StaLabel();
			lblIndividual = new Huxley.UI.Controls.Standard.StaLabel();
			txtIndividualRecords = new Huxley.UI.Controls.Standard.StaLabel();
			txtIndividualTaxWithheld = new Huxley.UI.Controls.Standard.StaLabel();
			txtIndividualGrossPayments = new Huxley.UI.Controls.Standard.StaLabel();
			txtETPRecords = new Huxley.UI.Controls.Standard.StaLabel();
			txtETPTaxWithheld = new Huxley.UI.Controls.Standard.StaLabel();
			txtETPGrossPayments = new Huxley.UI.Controls.Standard.StaLabel();
			txtLabourHireRecords = new Huxley.UI.Controls.Standard.StaLabel();
			txtLabourHireTaxWithheld = new Huxley.UI.Controls.Standard.StaLabel();
			txtLabourHireGrossPayments = new Huxley.UI.Controls.Standard.StaLabel();
			btnPreviewReport = new Huxley.UI.Controls.External.ExtSimpleButton();
			AccountGridLookupEditor.BeginInit();
			TaxGridLookupEditor.BeginInit();
			CardGridLookupEditor.BeginInit();
			JobGridLookupEditor.BeginInit();
			ItemGridLookupEditor.BeginInit();
			StdMoneyCalcEdit.BeginInit();
			PosOnlyMoneyCalcEdit.BeginInit();
			repDateEdit.BeginInit();
			repDateEdit.CalendarTimeProperties.BeginInit();
			LocationGridLookupEditor.BeginInit();
			ActivityGridLookupEditor.BeginInit();
			ItemActivityGridLookupEditor.BeginInit();
			PayrollCategoryGridLookupEditor.BeginInit();
			RepositoryMemoEdit.BeginInit();
			((ISupportInitialize)pnlVerify).BeginInit();
			pnlVerify.SuspendLayout();
			SuspendLayout();
			inplaceEditorRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[13]
			{
				AccountGridLookupEditor, TaxGridLookupEditor, CardGridLookupEditor, JobGridLookupEditor, ItemGridLookupEditor, PayrollCategoryGridLookupEditor, StdMoneyCalcEdit, PosOnlyMoneyCalcEdit, repDateEdit, LocationGridLookupEditor,
				ItemActivityGridLookupEditor, ActivityGridLookupEditor, RepositoryMemoEdit
			});
			lblPageMessage.Location = new System.Drawing.Point(20, 55);
			lblPageMessage.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			lblPageMessage.Name = "lblPageMessage";
			lblPageMessage.Size = new System.Drawing.Size(432, 42);
			lblPageMessage.TabIndex = 11;
			lblPageMessage.Text = "Here are the totals for the payment summaries you've prepared. For more details, view the Verification Report.";
			lblPageTitle.AutoSize = true;
			lblPageTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lblPageTitle.ForeColor = System.Drawing.SystemColors.ControlDark;
			lblPageTitle.Location = new System.Drawing.Point(20, 20);
			lblPageTitle.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			lblPageTitle.Name = "lblPageTitle";
			lblPageTitle.Size = new System.Drawing.Size(235, 18);
			lblPageTitle.TabIndex = 10;
			lblPageTitle.Text = "Verify your Payroll Information";
			lblPageMessage2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lblPageMessage2.Location = new System.Drawing.Point(20, 100);
			lblPageMessage2.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			lblPageMessage2.Name = "lblPageMessage2";
			lblPageMessage2.Size = new System.Drawing.Size(432, 19);
			lblPageMessage2.TabIndex = 12;
			lblPageMessage2.Text = "Are you manually completing the payment summary forms?";
			lblPageMessage3.Location = new System.Drawing.Point(20, 118);
			lblPageMessage3.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			lblPageMessage3.Name = "lblPageMessage3";
			lblPageMessage3.Size = new System.Drawing.Size(415, 41);
			lblPageMessage3.TabIndex = 13;
			lblPageMessage3.Text = "The Verification Report lists all amounts that you'll need to report on your employees' payment summaries.";
			pnlVerify.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			pnlVerify.ColourPalette = Huxley.UI.API.Enums.ColourPaletteList.None;
			pnlVerify.Controls.Add(lblLabourHire);
			pnlVerify.Controls.Add(lblETP);
			pnlVerify.Controls.Add(lblHeadingGrossPayments);
			pnlVerify.Controls.Add(lblHeadingTaxWithheld);
			pnlVerify.Controls.Add(lblHeadingNoOfRecords);
			pnlVerify.Controls.Add(lblIndividual);
			pnlVerify.Controls.Add(txtIndividualRecords);
			pnlVerify.Controls.Add(txtIndividualTaxWithheld);
			pnlVerify.Controls.Add(txtIndividualGrossPayments);
			pnlVerify.Controls.Add(txtETPRecords);
			pnlVerify.Controls.Add(txtETPTaxWithheld);
			pnlVerify.Controls.Add(txtETPGrossPayments);
			pnlVerify.Controls.Add(txtLabourHireRecords);
			pnlVerify.Controls.Add(txtLabourHireTaxWithheld);
			pnlVerify.Controls.Add(txtLabourHireGrossPayments);
			pnlVerify.GradientColourPalette = Huxley.UI.API.Enums.ColourPaletteList.None;
			pnlVerify.Location = new System.Drawing.Point(20, 162);
			pnlVerify.LookAndFeel.UseWindowsXPTheme = true;
			pnlVerify.Name = "pnlVerify";
			pnlVerify.Size = new System.Drawing.Size(490, 200);
			pnlVerify.TabIndex = 14;
			lblLabourHire.Location = new System.Drawing.Point(11, 142);
			lblLabourHire.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			lblLabourHire.Name = "lblLabourHire";
			lblLabourHire.Size = new System.Drawing.Size(120, 29);
			lblLabourHire.TabIndex = 20;
			lblLabourHire.Text = "Labour hire and other specified payments";
			lblETP.Location = new System.Drawing.Point(11, 94);
			lblETP.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			lblETP.Name = "lblETP";
			lblETP.Size = new System.Drawing.Size(127, 28);
			lblETP.TabIndex = 19;
			lblETP.Text = "Employment Termination Payment (ETP)";
			lblHeadingGrossPayments.Location = new System.Drawing.Point(362, 13);
			lblHeadingGrossPayments.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			lblHeadingGrossPayments.Name = "lblHeadingGrossPayments";
			lblHeadingGrossPayments.Size = new System.Drawing.Size(114, 16);
			lblHeadingGrossPayments.TabIndex = 18;
			lblHeadingGrossPayments.Text = "Total Gross Payments";
			lblHeadingGrossPayments.TextAlign = System.Drawing.ContentAlignment.TopRight;
			lblHeadingTaxWithheld.Location = new System.Drawing.Point(249, 13);
			lblHeadingTaxWithheld.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			lblHeadingTaxWithheld.Name = "lblHeadingTaxWithheld";
			lblHeadingTaxWithheld.Size = new System.Drawing.Size(102, 16);
			lblHeadingTaxWithheld.TabIndex = 17;
			lblHeadingTaxWithheld.Text = "Total Tax Withheld";
			lblHeadingTaxWithheld.TextAlign = System.Drawing.ContentAlignment.TopRight;
			lblHeadingNoOfRecords.Location = new System.Drawing.Point(129, 13);
			lblHeadingNoOfRecords.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			lblHeadingNoOfRecords.Name = "lblHeadingNoOfRecords";
			lblHeadingNoOfRecords.Size = new System.Drawing.Size(106, 16);
			lblHeadingNoOfRecords.TabIndex = 16;
			lblHeadingNoOfRecords.Text = "Number of Records";
			lblHeadingNoOfRecords.TextAlign = System.Drawing.ContentAlignment.TopRight;
			lblIndividual.Location = new System.Drawing.Point(11, 53);
			lblIndividual.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			lblIndividual.Name = "lblIndividual";
			lblIndividual.Size = new System.Drawing.Size(120, 16);
			lblIndividual.TabIndex = 15;
			lblIndividual.Text = "Individual non-business";
			txtIndividualRecords.Location = new System.Drawing.Point(135, 51);
			txtIndividualRecords.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			txtIndividualRecords.Name = "txtIndividualRecords";
			txtIndividualRecords.Size = new System.Drawing.Size(100, 18);
			txtIndividualRecords.TabIndex = 60;
			txtIndividualRecords.Text = "999";
			txtIndividualRecords.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			txtIndividualTaxWithheld.Location = new System.Drawing.Point(251, 51);
			txtIndividualTaxWithheld.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			txtIndividualTaxWithheld.Name = "txtIndividualTaxWithheld";
			txtIndividualTaxWithheld.Size = new System.Drawing.Size(100, 18);
			txtIndividualTaxWithheld.TabIndex = 63;
			txtIndividualTaxWithheld.Text = "$9,999.00";
			txtIndividualTaxWithheld.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			txtIndividualGrossPayments.Location = new System.Drawing.Point(369, 51);
			txtIndividualGrossPayments.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			txtIndividualGrossPayments.Name = "txtIndividualGrossPayments";
			txtIndividualGrossPayments.Size = new System.Drawing.Size(100, 18);
			txtIndividualGrossPayments.TabIndex = 66;
			txtIndividualGrossPayments.Text = "$9,999.00";
			txtIndividualGrossPayments.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			txtETPRecords.Location = new System.Drawing.Point(135, 99);
			txtETPRecords.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			txtETPRecords.Name = "txtETPRecords";
			txtETPRecords.Size = new System.Drawing.Size(100, 18);
			txtETPRecords.TabIndex = 61;
			txtETPRecords.Text = "999";
			txtETPRecords.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			txtETPTaxWithheld.Location = new System.Drawing.Point(251, 99);
			txtETPTaxWithheld.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			txtETPTaxWithheld.Name = "txtETPTaxWithheld";
			txtETPTaxWithheld.Size = new System.Drawing.Size(100, 18);
			txtETPTaxWithheld.TabIndex = 64;
			txtETPTaxWithheld.Text = "$9,999.00";
			txtETPTaxWithheld.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			txtETPGrossPayments.Location = new System.Drawing.Point(369, 99);
			txtETPGrossPayments.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			txtETPGrossPayments.Name = "txtETPGrossPayments";
			txtETPGrossPayments.Size = new System.Drawing.Size(100, 18);
			txtETPGrossPayments.TabIndex = 67;
			txtETPGrossPayments.Text = "$9,999.00";
			txtETPGrossPayments.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			txtLabourHireRecords.Location = new System.Drawing.Point(135, 146);
			txtLabourHireRecords.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			txtLabourHireRecords.Name = "txtLabourHireRecords";
			txtLabourHireRecords.Size = new System.Drawing.Size(100, 18);
			txtLabourHireRecords.TabIndex = 62;
			txtLabourHireRecords.Text = "999";
			txtLabourHireRecords.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			txtLabourHireTaxWithheld.Location = new System.Drawing.Point(251, 146);
			txtLabourHireTaxWithheld.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			txtLabourHireTaxWithheld.Name = "txtLabourHireTaxWithheld";
			txtLabourHireTaxWithheld.Size = new System.Drawing.Size(100, 18);
			txtLabourHireTaxWithheld.TabIndex = 65;
			txtLabourHireTaxWithheld.Text = "$9,999.00";
			txtLabourHireTaxWithheld.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			txtLabourHireGrossPayments.Location = new System.Drawing.Point(369, 146);
			txtLabourHireGrossPayments.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			txtLabourHireGrossPayments.Name = "txtLabourHireGrossPayments";
			txtLabourHireGrossPayments.Size = new System.Drawing.Size(100, 18);
			txtLabourHireGrossPayments.TabIndex = 68;
			txtLabourHireGrossPayments.Text = "$9,999.00";
			txtLabourHireGrossPayments.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			btnPreviewReport.Appearance.Options.UseTextOptions = true;
			btnPreviewReport.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			btnPreviewReport.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			btnPreviewReport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnPreviewReport.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
			btnPreviewReport.Location = new System.Drawing.Point(358, 377);
			btnPreviewReport.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			btnPreviewReport.Name = "btnPreviewReport";
			btnPreviewReport.Size = new System.Drawing.Size(149, 23);
			btnPreviewReport.TabIndex = 15;
			btnPreviewReport.Text = "&View Verification Report";
			btnPreviewReport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			btnPreviewReport.Click += new System.EventHandler(btnPreviewReport_Click);
			base.Appearance.BackColor = System.Drawing.Color.Transparent;
			base.Appearance.Options.UseBackColor = true;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(btnPreviewReport);
			Controls.Add(pnlVerify);
			Controls.Add(lblPageMessage3);
			Controls.Add(lblPageMessage2);
			Controls.Add(lblPageMessage);
			Controls.Add(lblPageTitle);
			base.FormProperties.ShowToolStrip = true;
			base.Name = "PaymentSummaryVerify";
			base.PageText = "Verify your Payroll Information";
			base.Size = new System.Drawing.Size(530, 515);
			base.WindowHelpContextID = 7;
			base.WindowHelpID = Huxley.UI.API.Base.WindowID.TAX_FILING_EMPLOYER;
			AccountGridLookupEditor.EndInit();
			TaxGridLookupEditor.EndInit();
			CardGridLookupEditor.EndInit();
			JobGridLookupEditor.EndInit();
			ItemGridLookupEditor.EndInit();
			StdMoneyCalcEdit.EndInit();
			PosOnlyMoneyCalcEdit.EndInit();
			repDateEdit.CalendarTimeProperties.EndInit();
			repDateEdit.EndInit();
			LocationGridLookupEditor.EndInit();
			ActivityGridLookupEditor.EndInit();
			ItemActivityGridLookupEditor.EndInit();
			PayrollCategoryGridLookupEditor.EndInit();
			RepositoryMemoEdit.EndInit();
			((ISupportInitialize)pnlVerify).EndInit();
			pnlVerify.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// This is an explicit interface implementation, so it can only be called through an
		/// IAllowReinjectOfData reference. It forwards directly to the base page.
		/// </summary>
		void IAllowReinjectOfData.ReinjectParentData(IController controller)
		{
			base.ReinjectParentData(controller);
		}
	}
}
