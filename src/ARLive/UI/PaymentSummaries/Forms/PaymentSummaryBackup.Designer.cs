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
			EntityInfo anEntity = new EntityInfo((Type)null, null, EditMode.AddMode, new object[1]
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
			((System.ComponentModel.ISupportInitialize)((RepositoryItemDateEdit)repDateEdit).CalendarTimeProperties).BeginInit();
			((System.ComponentModel.ISupportInitialize)LocationGridLookupEditor).BeginInit();
			((System.ComponentModel.ISupportInitialize)ActivityGridLookupEditor).BeginInit();
			((System.ComponentModel.ISupportInitialize)ItemActivityGridLookupEditor).BeginInit();
			((System.ComponentModel.ISupportInitialize)PayrollCategoryGridLookupEditor).BeginInit();
			((System.ComponentModel.ISupportInitialize)RepositoryMemoEdit).BeginInit();
			((Control)this).SuspendLayout();
			((EditorsRepositoryBase)inplaceEditorRepository).Items.AddRange(new RepositoryItem[13]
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
			((Control)(object)lblPageMessage).Location = new Point(80, 55);
			((Control)(object)lblPageMessage).Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			((Control)(object)lblPageMessage).Name = "lblPageMessage";
			((Control)(object)lblPageMessage).Size = new Size(372, 27);
			((Control)(object)lblPageMessage).TabIndex = 16;
			((Control)(object)lblPageMessage).Text = "Now that you have finished preparing your payment summaries, you should make a backup of your company file.";
			((Control)(object)lblPageTitle).AutoSize = true;
			((Control)(object)lblPageTitle).Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			((Control)(object)lblPageTitle).ForeColor = SystemColors.ControlDark;
			((Control)(object)lblPageTitle).Location = new Point(20, 20);
			((Control)(object)lblPageTitle).Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			((Control)(object)lblPageTitle).Name = "lblPageTitle";
			((Control)(object)lblPageTitle).Size = new Size(132, 20);
			((Control)(object)lblPageTitle).TabIndex = 15;
			((Control)(object)lblPageTitle).Text = "Make a Backup";
			((Control)(object)lblPageMessage2).Location = new Point(80, 90);
			((Control)(object)lblPageMessage2).Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			((Control)(object)lblPageMessage2).Name = "lblPageMessage2";
			((Control)(object)lblPageMessage2).Size = new Size(372, 27);
			((Control)(object)lblPageMessage2).TabIndex = 17;
			((Control)(object)lblPageMessage2).Text = "To make a backup of your company file now, click Backup, or click Finish to close this Assistant.";
			((Control)(object)lblWarningHeading).Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			((Control)(object)lblWarningHeading).Location = new Point(20, 55);
			((Control)(object)lblWarningHeading).Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			((Control)(object)lblWarningHeading).Name = "lblWarningHeading";
			((Control)(object)lblWarningHeading).Size = new Size(60, 15);
			((Control)(object)lblWarningHeading).TabIndex = 18;
			((Control)(object)lblWarningHeading).Text = "Warning:";
			((BaseStyleControl)(object)btnBackup).Appearance.Options.UseTextOptions = true;
			((BaseStyleControl)(object)btnBackup).Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			((BaseStyleControl)(object)btnBackup).Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			btnBackup.ImageAlign = ContentAlignment.MiddleLeft;
			((SimpleButton)(object)btnBackup).ImageLocation = ImageLocation.MiddleCenter;
			((Control)(object)btnBackup).Location = new Point(404, 139);
			((Control)(object)btnBackup).Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
			((Control)(object)btnBackup).Name = "btnBackup";
			((Control)(object)btnBackup).Size = new Size(75, 23);
			((Control)(object)btnBackup).TabIndex = 19;
			((Control)(object)btnBackup).Text = "&Backup";
			btnBackup.TextAlign = ContentAlignment.MiddleCenter;
			((Control)(object)btnBackup).Click += new EventHandler(btnBackup_Click);
			base.Appearance.BackColor = Color.Transparent;
			base.Appearance.Options.UseBackColor = true;
			((ContainerControl)this).AutoScaleDimensions = new SizeF(6f, 13f);
			((ContainerControl)this).AutoScaleMode = AutoScaleMode.Font;
			((Control)this).Controls.Add((Control)(object)btnBackup);
			((Control)this).Controls.Add((Control)(object)lblWarningHeading);
			((Control)this).Controls.Add((Control)(object)lblPageMessage2);
			((Control)this).Controls.Add((Control)(object)lblPageMessage);
			((Control)this).Controls.Add((Control)(object)lblPageTitle);
			base.FormProperties.ShowToolStrip = true;
			((Control)this).Name = "PaymentSummaryBackup";
			base.PageText = "Make a Backup";
			((Control)this).Size = new Size(530, 515);
			base.WindowHelpContextID = 9;
			base.WindowHelpID = WindowID.HELPID_PAYSUM_BACKUP;
			((System.ComponentModel.ISupportInitialize)AccountGridLookupEditor).EndInit();
			((System.ComponentModel.ISupportInitialize)TaxGridLookupEditor).EndInit();
			((System.ComponentModel.ISupportInitialize)CardGridLookupEditor).EndInit();
			((System.ComponentModel.ISupportInitialize)JobGridLookupEditor).EndInit();
			((System.ComponentModel.ISupportInitialize)ItemGridLookupEditor).EndInit();
			((System.ComponentModel.ISupportInitialize)StdMoneyCalcEdit).EndInit();
			((System.ComponentModel.ISupportInitialize)PosOnlyMoneyCalcEdit).EndInit();
			((System.ComponentModel.ISupportInitialize)((RepositoryItemDateEdit)repDateEdit).CalendarTimeProperties).EndInit();
			((System.ComponentModel.ISupportInitialize)repDateEdit).EndInit();
			((System.ComponentModel.ISupportInitialize)LocationGridLookupEditor).EndInit();
			((System.ComponentModel.ISupportInitialize)ActivityGridLookupEditor).EndInit();
			((System.ComponentModel.ISupportInitialize)ItemActivityGridLookupEditor).EndInit();
			((System.ComponentModel.ISupportInitialize)PayrollCategoryGridLookupEditor).EndInit();
			((System.ComponentModel.ISupportInitialize)RepositoryMemoEdit).EndInit();
			((Control)this).ResumeLayout(false);
			((Control)this).PerformLayout();
		}

		protected override void ApplyUACPolicy()
		{
			base.ApplyUACPolicy();
			ICanForceDisabled[] items = new ICanForceDisabled[1]
			{
				btnBackup
			};
			Dictionary<SystemEntitlementId, ICanForceDisabled[]> entitlementMap = new Dictionary<SystemEntitlementId, ICanForceDisabled[]>
			{
				{
					SystemEntitlementId.Backup,
					new ICanForceDisabled[1]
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
