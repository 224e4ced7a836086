using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using VALNEVIK.ARLive.UI.PaymentSummaries.Controllers;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.Controls.External;
using VALNEVIK.Huxley.UI.Controls.Standard;
using VALNEVIK.Huxley.UI.Framework.Utilities;
using VALNEVIK.Huxley.UI.Forms.BaseForms;
using VALNEVIK.Huxley.UI.Resources;
using Languages = VALNEVIK.Huxley.UI.Resources.Languages;

namespace VALNEVIK.ARLive.UI.PaymentSummaries.Forms
{
	[GeneratedCode("CodeSmith", "5.3.4")]
	public class PaymentSummaryBackup : BaseViewWizardPage
	{
		private IContainer components;

		private StaLabel lblPageMessage;

		private StaLabel lblPageTitle;

		private StaLabel lblPageMessage2;

		private StaLabel lblWarningHeading;

		private ExtSimpleButton btnBackup;

		public PaymentSummaryController Controller => (PaymentSummaryController)base.Controller;

		public PaymentSummaryBackup()
		{
			InitializeComponent();
		}

		protected override void SetupContainer()
		{
			base.SetupContainer();
			base.PageNextButtonText = Languages.BaseUIViewForm_ButtonTextFinish;
			btnBackup.Enabled = !Controller.IsOnlineBackupRestoreEnabled();
		}

		private void btnBackup_Click(object sender, EventArgs e)
		{
			EntityInfo anEntity = new EntityInfo(null, null, EditMode.AddMode, new object[]
			{
				UIViewType.PerkBackupAndRestore
			});
			base.UIViewPresenter.ShowUIViewDialog(UIViewType.Backup, anEntity);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			lblPageMessage = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
			lblPageTitle = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
			lblPageMessage2 = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
			lblWarningHeading = new VALNEVIK.Huxley.UI.Controls.Standard.StaLabel();
			btnBackup = new VALNEVIK.Huxley.UI.Controls.External.ExtSimpleButton();
			((System.ComponentModel.ISupportInitialize)AccountGridLookupEditor).BeginInit();
			((System.ComponentModel.ISupportInitialize)TaxGridLookupEditor).BeginInit();
			((System.ComponentModel.ISupportInitialize)CardGridLookupEditor).BeginInit();
			((System.ComponentModel.ISupportInitialize)JobGridLookupEditor).BeginInit();
			((System.ComponentModel.ISupportInitialize)ItemGridLookupEditor).BeginInit();
			((System.ComponentModel.ISupportInitialize)StdMoneyCalcEdit).BeginInit();
			((System.ComponentModel.ISupportInitialize)PosOnlyMoneyCalcEdit).BeginInit();
			((System.ComponentModel.ISupportInitialize)repDateEdit).BeginInit();
			((System.ComponentModel.ISupportInitialize)repDateEdit.CalendarTimeProperties).BeginInit();
			((System.ComponentModel.ISupportInitialize)LocationGridLookupEditor).BeginInit();
			((System.ComponentModel.ISupportInitialize)ActivityGridLookupEditor).BeginInit();
			((System.ComponentModel.ISupportInitialize)ItemActivityGridLookupEditor).BeginInit();
			((System.ComponentModel.ISupportInitialize)PayrollCategoryGridLookupEditor).BeginInit();
			((System.ComponentModel.ISupportInitialize)RepositoryMemoEdit).BeginInit();
			base.SuspendLayout();
			inplaceEditorRepository.Items.AddRange(new RepositoryItem[]
			{
				AccountGridLookupEditor,
				TaxGridLookupEditor,
				CardGridLookupEditor,
				JobGridLookupEditor,
				ItemGridLookupEditor,
				PayrollCategoryGridLookupEditor,
				StdMoneyCalcEdit,
				PosOnlyMoneyCalcEdit,
				repDateEdit,
				LocationGridLookupEditor,
				ItemActivityGridLookupEditor,
				ActivityGridLookupEditor,
				RepositoryMemoEdit
			});
			lblPageMessage.Location = new Point(80, 55);
			lblPageMessage.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			lblPageMessage.Name = "lblPageMessage";
			lblPageMessage.Size = new Size(372, 27);
			lblPageMessage.TabIndex = 16;
			lblPageMessage.Text = "Now that you have finished preparing your payment summaries, you should make a backup of your company file.";
			lblPageTitle.AutoSize = true;
			lblPageTitle.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			lblPageTitle.ForeColor = SystemColors.ControlDark;
			lblPageTitle.Location = new Point(20, 20);
			lblPageTitle.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			lblPageTitle.Name = "lblPageTitle";
			lblPageTitle.Size = new Size(132, 20);
			lblPageTitle.TabIndex = 15;
			lblPageTitle.Text = "Make a Backup";
			lblPageMessage2.Location = new Point(80, 90);
			lblPageMessage2.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			lblPageMessage2.Name = "lblPageMessage2";
			lblPageMessage2.Size = new Size(372, 27);
			lblPageMessage2.TabIndex = 17;
			lblPageMessage2.Text = "To make a backup of your company file now, click Backup, or click Finish to close this Assistant.";
			lblWarningHeading.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			lblWarningHeading.Location = new Point(20, 55);
			lblWarningHeading.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			lblWarningHeading.Name = "lblWarningHeading";
			lblWarningHeading.Size = new Size(60, 15);
			lblWarningHeading.TabIndex = 18;
			lblWarningHeading.Text = "Warning:";
			btnBackup.Appearance.Options.UseTextOptions = true;
			btnBackup.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			btnBackup.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			btnBackup.ImageAlign = ContentAlignment.MiddleLeft;
			btnBackup.ImageLocation = ImageLocation.MiddleCenter;
			btnBackup.Location = new Point(404, 139);
			btnBackup.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			btnBackup.Name = "btnBackup";
			btnBackup.Size = new Size(75, 23);
			btnBackup.TabIndex = 19;
			btnBackup.Text = "&Backup";
			btnBackup.TextAlign = ContentAlignment.MiddleCenter;
			btnBackup.Click += new EventHandler(btnBackup_Click);
			base.Appearance.BackColor = Color.Transparent;
			base.Appearance.Options.UseBackColor = true;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(btnBackup);
			base.Controls.Add(lblWarningHeading);
			base.Controls.Add(lblPageMessage2);
			base.Controls.Add(lblPageMessage);
			base.Controls.Add(lblPageTitle);
			base.FormProperties.ShowToolStrip = true;
			base.Name = "PaymentSummaryBackup";
			base.PageText = "Make a Backup";
			base.Size = new Size(530, 515);
			base.WindowHelpContextID = 9;
			base.WindowHelpID = WindowID.HELPID_PAYSUM_BACKUP;
			((System.ComponentModel.ISupportInitialize)AccountGridLookupEditor).EndInit();
			((System.ComponentModel.ISupportInitialize)TaxGridLookupEditor).EndInit();
			((System.ComponentModel.ISupportInitialize)CardGridLookupEditor).EndInit();
			((System.ComponentModel.ISupportInitialize)JobGridLookupEditor).EndInit();
			((System.ComponentModel.ISupportInitialize)ItemGridLookupEditor).EndInit();
			((System.ComponentModel.ISupportInitialize)StdMoneyCalcEdit).EndInit();
			((System.ComponentModel.ISupportInitialize)PosOnlyMoneyCalcEdit).EndInit();
			((System.ComponentModel.ISupportInitialize)repDateEdit.CalendarTimeProperties).EndInit();
			((System.ComponentModel.ISupportInitialize)repDateEdit).EndInit();
			((System.ComponentModel.ISupportInitialize)LocationGridLookupEditor).EndInit();
			((System.ComponentModel.ISupportInitialize)ActivityGridLookupEditor).EndInit();
			((System.ComponentModel.ISupportInitialize)ItemActivityGridLookupEditor).EndInit();
			((System.ComponentModel.ISupportInitialize)PayrollCategoryGridLookupEditor).EndInit();
			((System.ComponentModel.ISupportInitialize)RepositoryMemoEdit).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		protected override void ApplyUACPolicy()
		{
			base.ApplyUACPolicy();
			ICanForceDisabled[] items = new ICanForceDisabled[]
			{
				btnBackup
			};
			Dictionary<SystemEntitlementId, ICanForceDisabled[]> entitlementMap = new Dictionary<SystemEntitlementId, ICanForceDisabled[]>
			{
				{
					SystemEntitlementId.Backup,
					new ICanForceDisabled[]
					{
						btnBackup
					}
				}
			};
			UACImplementation.ApplyDisable(items, entitlementMap, base.HasUACEntitlement);
		}

		protected override void ApplyLFSPolicy()
		{
			base.ApplyLFSPolicy();
			HashSet<ICanForceHidden> hashSet = new HashSet<ICanForceHidden>();
			switch (base.Controller.ProductCode)
			{
			case ProductCode.Premier:
				switch (base.Controller.ComplianceRegion)
				{
				case ComplianceRegion.Australia:
					hashSet.Add(btnBackup);
					break;
				case ComplianceRegion.UnitedStates:
					hashSet.Add(btnBackup);
					break;
				}
				break;
			case ProductCode.PartTime:
				switch (base.Controller.ComplianceRegion)
				{
				case ComplianceRegion.Australia:
					hashSet.Add(btnBackup);
					break;
				case ComplianceRegion.UnitedStates:
					hashSet.Add(btnBackup);
					break;
				}
				break;
			case ProductCode.Office:
				if (base.Controller.ComplianceRegion == ComplianceRegion.UnitedStates)
				{
					hashSet.Add(btnBackup);
				}
				break;
			case ProductCode.Simple:
				if (base.Controller.ComplianceRegion == ComplianceRegion.UnitedStates)
				{
					hashSet.Add(btnBackup);
				}
				break;
			}
			foreach (ICanForceHidden item in hashSet)
			{
				item.ForceHidden = true;
			}
		}
	}
}
