using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.API.Enums;
using VALNEVIK.Huxley.UI.Forms.BaseForms;
using VALNEVIK.Huxley.UI.Framework.Exception;
using VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries;
using VALNEVIK.Huxley.UI.Utilities;

namespace VALNEVIK.ARLive.UI.PaymentSummaries.Forms
{
    [GeneratedCode("CodeSmith", "5.3.4")]
    public class PaymentSummaryAssistant : BaseViewWizard
    {
        private IContainer components;

        public PaymentSummaryAssistant()
        {
            WindowHelpID = WindowID.PaymentSummaryAssistant;
            WindowHelpContextID = 0;
            InitializeComponent();
        }

        public VALNEVIK.ARLive.UI.PaymentSummaries.Controllers.PaymentSummaryController Controller
        {
            get { return (VALNEVIK.ARLive.UI.PaymentSummaries.Controllers.PaymentSummaryController) base.Controller; }
        }

        protected override bool AllowedToLoadContainer()
        {
            try
            {
                var data = Controller.DataRecord;
            }
            catch (HuxleyUIException hexEx)
            {
                if (hexEx.ExceptionCode == UIExceptionCode.UserRecordNotFound)
                {
                    MessageBoxAlert.Show(MessageBoxAlertType.Information, hexEx.GetExceptionAsText(Controller.ProductProfile));
                    return false;
                }
                throw;
            }
            return base.AllowedToLoadContainer();
        }

        protected override void GetWizardPages(List<Type> pages)
        {
            pages.Add(typeof (PaymentSummaryIntroduction));
            pages.Add(typeof (PaymentSummaryCompanyInformation));
            pages.Add(typeof (PaymentSummaryServiceProviderDetails));
            pages.Add(typeof (PaymentSummaryFields));
            pages.Add(typeof (PaymentSummaryReportableEmployerSuper));
            pages.Add(typeof (PaymentSummaryReportableFringeBenefit));
            pages.Add(typeof (PaymentSummaryReview));
            pages.Add(typeof (PaymentSummaryVerify));
            pages.Add(typeof (PaymentSummaryCreateEMPDUPE));
            pages.Add(typeof (PaymentSummaryBackup));
        }

        protected override void OnAfterContainerInitialized()
        {
            base.OnAfterContainerInitialized();
        }

        protected override void BindContainer()
        {
            BindControls(Controller.DataRecord);
        }

        protected override bool AllowedToActivatePage(IViewWizardPage nextPage)
        {
            var allowedToGoNext = base.AllowedToActivatePage(nextPage);

            if (nextPage.GetType() == typeof (PaymentSummaryServiceProviderDetails))
                allowedToGoNext = allowedToGoNext && Controller.UseThirdPartyServiceProvider;

            return allowedToGoNext;
        }

        protected override void OnPageLeaving(ButtonClickedArgs args)
        {
            base.OnPageLeaving(args);
            Controller.ResetData();
            BindContainer();

            ReinjectChildrenWithData(this, Controller.DataRecord);
        }

        private void ReinjectChildrenWithData(Control control, UIPaymentSummarySession dataRecord)
        {
            if (control == null)
            {
                return;
            }

            foreach (Control ctrl in control.Controls)
            {
                var reinjectable = ctrl as IAllowReinjectOfData;
                if (reinjectable != null)
                {
                    reinjectable.Controller.ReinjectResetData();
                    reinjectable.ReinjectParentData(this.Controller);
                }
                ReinjectChildrenWithData(ctrl, dataRecord);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.tabWizard)).BeginInit();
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
            this.SuspendLayout();
            // 
            // tabWizard
            // 
            this.tabWizard.Size = new System.Drawing.Size(730, 520);
            // 
            // inplaceEditorRepository
            // 
            this.inplaceEditorRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.AccountGridLookupEditor,
            this.TaxGridLookupEditor,
            this.CardGridLookupEditor,
            this.JobGridLookupEditor,
            this.ItemGridLookupEditor,
            this.StdMoneyCalcEdit,
            this.PosOnlyMoneyCalcEdit,
            this.repDateEdit,
            this.LocationGridLookupEditor});
            // 
            // PaymentSummaryAssistant
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.FormProperties.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.FormProperties.FormCaption = "Payment Summary Assistant";
            this.FormProperties.ShowToolStrip = true;
            this.Name = "PaymentSummaryAssistant";
            this.Size = new System.Drawing.Size(730, 520);
            this.WizardType = VALNEVIK.Huxley.UI.API.Enums.WizardTypes.Interview97;
            ((System.ComponentModel.ISupportInitialize)(this.tabWizard)).EndInit();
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
            this.ResumeLayout(false);
        }

        protected override void ApplyUACPolicy()
        {
            base.ApplyUACPolicy();
            ICanForceDisabled[] disableControls = {this};
            var entitlementControls = new Dictionary<SystemEntitlementId, ICanForceDisabled[]>
                        {
                            {
                                SystemEntitlementId.PAYROLLAU_PAYMENTSUMMARYOPTION,
                                new ICanForceDisabled[] {this}
                            }
                        };
            VALNEVIK.Huxley.UI.Framework.Utilities.UACImplementation.ApplyDisable(disableControls, entitlementControls, HasUACEntitlement);
        }

        protected override SystemEntitlementId FormEntitlement
        {
            get { return SystemEntitlementId.PAYROLLAU_PAYMENTSUMMARYOPTION; }
        }

        protected override void ApplyLFSPolicy()
        {
            base.ApplyLFSPolicy();
            var hideControls = new HashSet<ICanForceHidden>();
            switch (Controller.ProductCode)
            {
                case ProductCode.ValnevikPayroll:
                    switch (Controller.ComplianceRegion)
                    {
                        case ComplianceRegion.SouthAfrica:
                            hideControls.Add(this);
                            break;
                        case ComplianceRegion.NewZealand:
                            hideControls.Add(this);
                            break;
                    }
                    break;
                case ProductCode.CustomiseAuValnevikPayroll:
                    switch (Controller.ComplianceRegion)
                    {
                        case ComplianceRegion.NewZealand:
                            hideControls.Add(this);
                            break;
                    }
                    break;
                case ProductCode.CustomiseValnevikPayroll:
                    switch (Controller.ComplianceRegion)
                    {
                        case ComplianceRegion.SouthAfrica:
                            hideControls.Add(this);
                            break;
                        case ComplianceRegion.NewZealand:
                            hideControls.Add(this);
                            break;
                    }
                    break;
                case ProductCode.CustomiseSaValnevikPayroll:
                    switch (Controller.ComplianceRegion)
                    {
                        case ComplianceRegion.NewZealand:
                            hideControls.Add(this);
                            break;
                    }
                    break;
            }

            foreach (var item in hideControls)
            {
                item.ForceHidden = true;
            }
        }

        protected override bool AllowedToAccessLFS()
        {
            if (base.AllowedToAccessLFS() == false)
            {
                return false;
            }

            switch (Controller.ProductCode)
            {
                case ProductCode.ValnevikPayroll:
                    switch (Controller.ComplianceRegion)
                    {
                        case ComplianceRegion.SouthAfrica:
                            return false;
                        case ComplianceRegion.NewZealand:
                            return false;
                    }
                    break;
                case ProductCode.CustomiseAuValnevikPayroll:
                    switch (Controller.ComplianceRegion)
                    {
                        case ComplianceRegion.NewZealand:
                            return false;
                    }
                    break;
                case ProductCode.CustomiseValnevikPayroll:
                    switch (Controller.ComplianceRegion)
                    {
                        case ComplianceRegion.SouthAfrica:
                            return false;
                        case ComplianceRegion.NewZealand:
                            return false;
                    }
                    break;
                case ProductCode.CustomiseSaValnevikPayroll:
                    switch (Controller.ComplianceRegion)
                    {
                        case ComplianceRegion.NewZealand:
                            return false;
                    }
                    break;
            }

            return true;
        }
    }
}
