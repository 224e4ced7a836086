/*
 * A wizard page for editing the company and contact details used for payment summary reporting,
 * with its fields bound to the controller's electronic reporting specification data template. When
 * the page is activated, it clears the saved flag, applies default company information, fills
 * missing descriptions, binds the controls, and then enables or locks the country and postcode
 * fields to match the state. When the user leaves, it saves through PerformAction unless it has
 * already saved. A failed save keeps the user on the page unless the form is closing.
 */
using VALNEVIK.ARLive.UI.PaymentSummaries.Controllers;
using VALNEVIK.Huxley.API.Core.Services;
using VALNEVIK.Huxley.API.Core.Validation;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.Controls.External;
using VALNEVIK.Huxley.UI.Controls.Standard;
using VALNEVIK.Huxley.UI.Forms.BaseForms;
using VALNEVIK.Huxley.UI.Model.Facades.Base;
using VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace VALNEVIK.ARLive.UI.PaymentSummaries.Forms
{
    public class PaymentSummaryCompanyInformation : BaseViewWizardPage, IAllowReinjectOfData
    {
        public PaymentSummaryCompanyInformation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set once the form starts closing and never reset here. OnPageLeaving reads it so that a
        /// failed save does not block closing.
        /// </summary>
        public bool FormClosing;

        /// <summary>
        /// Defaults and placeholder descriptions are written before binding so that the controls
        /// show them. The page binds the company details, the contact details and the controller
        /// itself, which backs the checkbox's UseThirdPartyServiceProvider binding. The checkbox is
        /// then ticked if ProviderDetails exist, but this step never clears it.
        /// </summary>
        protected void BindContainerCompany()
        {
            Controller.SetDefaultCompanyInformation();

            AddDescriptionToNameablePaymentSummaryFields();

            BindControls(Controller.DataRecord.ElectronicReportingSpecification
                .ElectronicReportingSpecificationDataTemplate.CompanyDetails);
            BindControls(Controller.DataRecord.ElectronicReportingSpecification
                .ElectronicReportingSpecificationDataTemplate.CompanyContactDetails);
            BindControls(Controller);

            if (!chkIUseAThirdPartyServiceProvider.Checked)
                chkIUseAThirdPartyServiceProvider.Checked = Controller.DataRecord.ElectronicReportingSpecification
                                                                .ElectronicReportingSpecificationDataTemplate.
                                                                ProviderDetails != null;
        }

        /// <summary>
        /// The app may have been installed for years, and the customer may only have just run a fringe benefit report.
        /// We don't want to wipe out their settings, and new fields that are added in each release are only applicable to fringe benefit reports.
        /// However, the requirements have changed slightly.
        ///  a) For the Arlive payment summaries, the Description is NOT optional, and for Fringe Benefit Reports it is.
        ///  b) In hindsight, the guidelines for completing these fields says:
        /// "Need to clarify listed on P4S -if there are any categories assigned to this field, this field is required"
        ///
        /// Unfortunately, if any of these categories exist,
        /// then we are going to have blinky errors about the name being empty,
        /// all the time, which is not the point of the fix.
        /// </summary>
        private void AddDescriptionToNameablePaymentSummaryFields()
        {
            // OfType skips every line that is not a UINameablePaymentSummaryField.
            foreach (UINameablePaymentSummaryField uiPaymentSummaryField in Controller.DataRecord.ElectronicReportingSpecification
                .ElectronicReportingSpecificationDataTemplate.PaymentSummaryFieldLines.OfType<UINameablePaymentSummaryField>())
            {
                // For example, a field with one related category and a description of "  " becomes
                // "Enter Description". A field with no related categories, or one that already has
                // text, is left unchanged.
                if (uiPaymentSummaryField.RelatedPayrollCategories.Any() && string.IsNullOrWhiteSpace(uiPaymentSummaryField.Description))
                {
                    uiPaymentSummaryField.Description = "Enter Description";
                }
            }
        }

        /// <summary>
        /// The state comparison ignores case, so "oth" behaves like "OTH". For OTH, the country is
        /// enabled and the postcode is locked to "9999". For any other state, the country is
        /// cleared and disabled, and a "9999" postcode is emptied and unlocked. Each property is
        /// written only when it differs from its target value.
        /// </summary>
        public void RefreshContainerCompany()
        {
            if (txtState.Text.ToUpper() == "OTH")
            {
                if (!txtCountry.Enabled)
                    txtCountry.Enabled = true;
                if (txtPostcode.Text != "9999")
                    txtPostcode.Text = "9999";
                if (txtPostcode.Enabled)
                    txtPostcode.Enabled = false;
            }
            else
            {
                // The model's Country is cleared, not the control's Text. The blinky on txtCountry
                // is then removed because the field is disabled.
                if (!string.IsNullOrEmpty(txtCountry.Text))
                {
                    // for aulive, we are clearing the country field when the state is not OTH.
                    Controller.DataRecord.ElectronicReportingSpecification
                        .ElectronicReportingSpecificationDataTemplate.CompanyDetails.Country =
                        string.Empty;
                }
                ClearBlinky(txtCountry);
                if (txtCountry.Enabled)
                    txtCountry.Enabled = false;
                if (txtPostcode.Text == "9999")
                    txtPostcode.Text = string.Empty;
                if (!txtPostcode.Enabled)
                    txtPostcode.Enabled = true;
            }
        }

        /// <summary>
        /// Both txtState.Validated and txtPostcode.Validated are wired to this handler, so editing
        /// either field reruns the refresh.
        /// </summary>
        private void txtState_Validated(object sender, EventArgs e)
        {
            RefreshContainerCompany();
        }

        /// <summary>
        /// A postcode error with RangeCompareFailed or MaxLength shows one fixed message and skips
        /// the base handler. Every other result goes to the base handler.
        /// </summary>
        protected override void OnRefreshError(IUIValidationResult result)
        {
            if (result.PropertyName == "Postcode")
            {
                if (result.SecondaryCode == ValidationServices.RangeCompareFailed ||
                    result.SecondaryCode == ValidationServices.MaxLength)
                {
                    SetBlinkyMessage(txtPostcode, "The Postcode must contain four digits.", Severity.Error);
                    return;
                }
            }
            base.OnRefreshError(result);
        }

        /// <summary>
        /// Clearing pageSaved makes the next leave save the page. Binding runs before the refresh
        /// because the refresh reads txtState and txtPostcode.
        /// </summary>
        public override void OnPageActivated(PageActivatedEventArgs args = null)
        {
            pageSaved = false;
            BindContainerCompany();
            RefreshContainerCompany();
        }

        /// <summary>
        /// This starts as true, so leaving the page before any activation saves nothing.
        /// </summary>
        public bool pageSaved = true;

        /// <summary>
        /// The base handler runs first, and then FormClosing is set for OnPageLeaving to read.
        /// </summary>
        public override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            FormClosing = true;
        }

        public override void OnPageLeaving(PageLeavingEventArgs args)
        {

            // After a successful save, later leaves return here until the page is activated again.
            if (pageSaved) return;

            // When the controller reports that no third party is used, the page pushes that false
            // value through the controller before saving.
            if (!Controller.UseThirdPartyServiceProvider)
            {
                Controller.UseThirdPartyServiceProviderUpdate(false);
            }

            // Warnings in child controls are switched off for the save and switched back on
            // afterwards, whether the save succeeds or fails.
            SetWarningInChildren(false);
            // On success the page is marked saved. On failure, leaving is cancelled unless the
            // form is closing.
            if (PerformAction(SavePaymentSummaryData, null))
            {
                pageSaved = true;
            }
            else
            {
                if (!FormClosing)
                {
                    args.Cancel = true;
                }
            }
            SetWarningInChildren(true);
        }

        /// <summary>
        /// The signature matches what PerformAction expects; the argument is not used and the
        /// result is always true.
        /// </summary>
        public bool SavePaymentSummaryData(IEnumerable<IUIObject> temp)
        {
            Controller.SavePaymentSummaryCompanyDetailsData();
            return true;
        }

        /// <summary>
        /// The explicit interface member only forwards to the base class's ReinjectParentData.
        /// </summary>
        void IAllowReinjectOfData.ReinjectParentData(IController controller)
        {
            base.ReinjectParentData(controller);
        }

        /// <summary>
        /// This is a direct cast, so it throws if the base controller is not a
        /// PaymentSummaryController.
        /// </summary>
        public PaymentSummaryController Controller
        {
            get { return (PaymentSummaryController) base.Controller; }
        }

        /// <summary>
        /// Spaces are removed, and the digits are regrouped by length. Eight digits become 2-3-3,
        /// so "12345678" becomes "12 345 678". Nine digits become 3-3-3. Eleven digits become
        /// 2-3-3-3, so "12345678901" becomes "12 345 678 901". Any other length keeps the text as
        /// it was typed, spaces included.
        /// </summary>
        private void txtABNorWPN_Leave(object sender, EventArgs e)
        {
            // Returns without change if the sender is not an ExtTextEdit.
            ExtTextEdit txtBox = sender as ExtTextEdit;
            if (txtBox == null) return;

            string abnWPN = txtBox.Text.Replace(" ", "");
            switch (abnWPN.Length)
            {
                case 8:
                    txtBox.Text = string.Format("{0} {1} {2}", abnWPN.Substring(0, 2), abnWPN.Substring(2, 3),
                        abnWPN.Substring(5, 3));
                    break;
                case 9:
                    txtBox.Text = string.Format("{0} {1} {2}", abnWPN.Substring(0, 3), abnWPN.Substring(3, 3),
                        abnWPN.Substring(6, 3));
                    break;
                case 11:
                    txtBox.Text = string.Format("{0} {1} {2} {3}", abnWPN.Substring(0, 2), abnWPN.Substring(2, 3),
                        abnWPN.Substring(5, 3), abnWPN.Substring(8, 3));
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal and only if it exists;
            // the base is always disposed afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            lblPageMessage = new StaLabel();
            lblPageTitle = new StaLabel();
            lblCompanyDetails = new StaLabel();
            lblCompanyName = new StaLabel();
            txtCompanyName = new VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit();
            txtTradingName = new VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit();
            lblTradingName = new StaLabel();
            txtStreetAddress1 = new VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit();
            lblStreetAddress = new StaLabel();
            txtStreetAddress2 = new VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit();
            txtSuburb = new VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit();
            lblSuburb = new StaLabel();
            txtState = new VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit();
            lblState = new StaLabel();
            txtCountry = new VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit();
            lblCountry = new StaLabel();
            lblPostcode = new StaLabel();
            txtSignatory = new VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit();
            lblSignatory = new StaLabel();
            txtABNorWPN = new VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit();
            txtContactEmail = new VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit();
            lblContactEmail = new StaLabel();
            txtContactPhone = new VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit();
            lblContactPhone = new StaLabel();
            txtContactName = new VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit();
            lblName = new StaLabel();
            lblContactDetails = new StaLabel();
            txtContactFax = new VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit();
            lblContactFax = new StaLabel();
            lblABNorWPN = new StaLabel();
            chkIUseAThirdPartyServiceProvider = new VALNEVIK.Huxley.UI.Controls.External.ExtCheckEdit();
            txtPostcode = new VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit();
            lblABNBranch = new StaLabel();
            txtABNBranch = new VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit();
            ((ISupportInitialize) (AccountGridLookupEditor)).BeginInit();
            ((ISupportInitialize) (TaxGridLookupEditor)).BeginInit();
            ((ISupportInitialize) (CardGridLookupEditor)).BeginInit();
            ((ISupportInitialize) (JobGridLookupEditor)).BeginInit();
            ((ISupportInitialize) (ItemGridLookupEditor)).BeginInit();
            ((ISupportInitialize) (StdMoneyCalcEdit)).BeginInit();
            ((ISupportInitialize) (PosOnlyMoneyCalcEdit)).BeginInit();
            ((ISupportInitialize) (repDateEdit)).BeginInit();
            ((ISupportInitialize) (repDateEdit.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize) (LocationGridLookupEditor)).BeginInit();
            ((ISupportInitialize) (ActivityGridLookupEditor)).BeginInit();
            ((ISupportInitialize) (ItemActivityGridLookupEditor)).BeginInit();
            ((ISupportInitialize) (PayrollCategoryGridLookupEditor)).BeginInit();
            ((ISupportInitialize) (RepositoryMemoEdit)).BeginInit();
            ((ISupportInitialize) (txtCompanyName.Properties)).BeginInit();
            ((ISupportInitialize) (txtTradingName.Properties)).BeginInit();
            ((ISupportInitialize) (txtStreetAddress1.Properties)).BeginInit();
            ((ISupportInitialize) (txtStreetAddress2.Properties)).BeginInit();
            ((ISupportInitialize) (txtSuburb.Properties)).BeginInit();
            ((ISupportInitialize) (txtState.Properties)).BeginInit();
            ((ISupportInitialize) (txtCountry.Properties)).BeginInit();
            ((ISupportInitialize) (txtSignatory.Properties)).BeginInit();
            ((ISupportInitialize) (txtABNorWPN.Properties)).BeginInit();
            ((ISupportInitialize) (txtContactEmail.Properties)).BeginInit();
            ((ISupportInitialize) (txtContactPhone.Properties)).BeginInit();
            ((ISupportInitialize) (txtContactName.Properties)).BeginInit();
            ((ISupportInitialize) (txtContactFax.Properties)).BeginInit();
            ((ISupportInitialize) (chkIUseAThirdPartyServiceProvider.Properties)).BeginInit();
            ((ISupportInitialize) (txtPostcode.Properties)).BeginInit();
            ((ISupportInitialize) (txtABNBranch.Properties)).BeginInit();
            SuspendLayout();
            // 
            // inplaceEditorRepository
            // 
            inplaceEditorRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[]
                {AccountGridLookupEditor, TaxGridLookupEditor, CardGridLookupEditor, JobGridLookupEditor,
                 ItemGridLookupEditor, PayrollCategoryGridLookupEditor, StdMoneyCalcEdit, PosOnlyMoneyCalcEdit,
                 repDateEdit, LocationGridLookupEditor, ItemActivityGridLookupEditor, ActivityGridLookupEditor,
                 RepositoryMemoEdit});
            // 
            // lblPageMessage
            // 
            lblPageMessage.Location = new System.Drawing.Point(20, 55);
            lblPageMessage.Margin = new Padding(3, 8, 0, 0);
            lblPageMessage.Name = "lblPageMessage";
            lblPageMessage.Size = new System.Drawing.Size(445, 62);
            lblPageMessage.TabIndex = 1;
            lblPageMessage.Text =
                "Please check that your company and contact details are correct. For important information about these fields and how they should be formatted, click the Help for This Window link, or press the F1 key.";
            // 
            // lblPageTitle
            // 
            lblPageTitle.AutoSize = true;
            lblPageTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            lblPageTitle.ForeColor = System.Drawing.SystemColors.ControlDark;
            lblPageTitle.Location = new System.Drawing.Point(20, 20);
            lblPageTitle.Margin = new Padding(3, 8, 0, 0);
            lblPageTitle.Name = "lblPageTitle";
            lblPageTitle.Size = new System.Drawing.Size(180, 20);
            lblPageTitle.TabIndex = 0;
            lblPageTitle.Text = "Company Information";
            // 
            // lblCompanyDetails
            // 
            lblCompanyDetails.AutoSize = true;
            lblCompanyDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            lblCompanyDetails.Location = new System.Drawing.Point(20, 106);
            lblCompanyDetails.Margin = new Padding(3, 8, 0, 0);
            lblCompanyDetails.Name = "lblCompanyDetails";
            lblCompanyDetails.Size = new System.Drawing.Size(101, 13);
            lblCompanyDetails.TabIndex = 2;
            lblCompanyDetails.Text = "Company Details";
            // 
            // lblCompanyName
            // 
            lblCompanyName.Location = new System.Drawing.Point(42, 128);
            lblCompanyName.Margin = new Padding(3, 8, 0, 0);
            lblCompanyName.Name = "lblCompanyName";
            lblCompanyName.Size = new System.Drawing.Size(101, 13);
            lblCompanyName.TabIndex = 3;
            lblCompanyName.Text = "Company Name:";
            lblCompanyName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtCompanyName
            // 
            txtCompanyName.BindingControlSource = "CompanyName";
            txtCompanyName.IsPreFilled = false;
            txtCompanyName.Location = new System.Drawing.Point(145, 125);
            txtCompanyName.Margin = new Padding(3, 8, 0, 0);
            txtCompanyName.Name = "txtCompanyName";
            txtCompanyName.NonPreFillForeColor = System.Drawing.Color.Empty;
            txtCompanyName.Properties.Appearance.Options.UseTextOptions = true;
            txtCompanyName.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            txtCompanyName.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtCompanyName.Size = new System.Drawing.Size(270, 20);
            txtCompanyName.TabIndex = 4;
            // 
            // txtTradingName
            // 
            txtTradingName.BindingControlSource = "TradingName";
            txtTradingName.IsPreFilled = false;
            txtTradingName.Location = new System.Drawing.Point(145, 150);
            txtTradingName.Margin = new Padding(3, 8, 0, 0);
            txtTradingName.Name = "txtTradingName";
            txtTradingName.NonPreFillForeColor = System.Drawing.Color.Empty;
            txtTradingName.Properties.Appearance.Options.UseTextOptions = true;
            txtTradingName.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            txtTradingName.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtTradingName.Size = new System.Drawing.Size(270, 20);
            txtTradingName.TabIndex = 6;
            // 
            // lblTradingName
            // 
            lblTradingName.Location = new System.Drawing.Point(42, 153);
            lblTradingName.Margin = new Padding(3, 8, 0, 0);
            lblTradingName.Name = "lblTradingName";
            lblTradingName.Size = new System.Drawing.Size(101, 13);
            lblTradingName.TabIndex = 5;
            lblTradingName.Text = "Trading Name:";
            lblTradingName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtStreetAddress1
            // 
            txtStreetAddress1.BindingControlSource = "StreetAddress1";
            txtStreetAddress1.IsPreFilled = false;
            txtStreetAddress1.Location = new System.Drawing.Point(145, 175);
            txtStreetAddress1.Margin = new Padding(3, 8, 0, 0);
            txtStreetAddress1.Name = "txtStreetAddress1";
            txtStreetAddress1.NonPreFillForeColor = System.Drawing.Color.Empty;
            txtStreetAddress1.Properties.Appearance.Options.UseTextOptions = true;
            txtStreetAddress1.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            txtStreetAddress1.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtStreetAddress1.Size = new System.Drawing.Size(270, 20);
            txtStreetAddress1.TabIndex = 8;
            // 
            // lblStreetAddress
            // 
            lblStreetAddress.Location = new System.Drawing.Point(42, 178);
            lblStreetAddress.Margin = new Padding(3, 8, 0, 0);
            lblStreetAddress.Name = "lblStreetAddress";
            lblStreetAddress.Size = new System.Drawing.Size(101, 13);
            lblStreetAddress.TabIndex = 7;
            lblStreetAddress.Text = "Street Address:";
            lblStreetAddress.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtStreetAddress2
            // 
            txtStreetAddress2.BindingControlSource = "StreetAddress2";
            txtStreetAddress2.IsPreFilled = false;
            txtStreetAddress2.Location = new System.Drawing.Point(145, 200);
            txtStreetAddress2.Margin = new Padding(3, 8, 0, 0);
            txtStreetAddress2.Name = "txtStreetAddress2";
            txtStreetAddress2.NonPreFillForeColor = System.Drawing.Color.Empty;
            txtStreetAddress2.Properties.Appearance.Options.UseTextOptions = true;
            txtStreetAddress2.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            txtStreetAddress2.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtStreetAddress2.Size = new System.Drawing.Size(270, 20);
            txtStreetAddress2.TabIndex = 9;
            // 
            // txtSuburb
            // 
            txtSuburb.BindingControlSource = "City";
            txtSuburb.IsPreFilled = false;
            txtSuburb.Location = new System.Drawing.Point(145, 225);
            txtSuburb.Margin = new Padding(3, 8, 0, 0);
            txtSuburb.Name = "txtSuburb";
            txtSuburb.NonPreFillForeColor = System.Drawing.Color.Empty;
            txtSuburb.Properties.Appearance.Options.UseTextOptions = true;
            txtSuburb.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            txtSuburb.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtSuburb.Size = new System.Drawing.Size(270, 20);
            txtSuburb.TabIndex = 11;
            // 
            // lblSuburb
            // 
            lblSuburb.Location = new System.Drawing.Point(42, 228);
            lblSuburb.Margin = new Padding(3, 8, 0, 0);
            lblSuburb.Name = "lblSuburb";
            lblSuburb.Size = new System.Drawing.Size(101, 13);
            lblSuburb.TabIndex = 10;
            lblSuburb.Text = "Suburb/Town/City:";
            lblSuburb.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtState
            // 
            txtState.BindingControlSource = "State";
            txtState.IsPreFilled = false;
            txtState.Location = new System.Drawing.Point(145, 250);
            txtState.Margin = new Padding(3, 8, 0, 0);
            txtState.Name = "txtState";
            txtState.NonPreFillForeColor = System.Drawing.Color.Empty;
            txtState.Properties.Appearance.Options.UseTextOptions = true;
            txtState.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            txtState.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtState.Size = new System.Drawing.Size(49, 20);
            txtState.TabIndex = 13;
            txtState.Validated += new EventHandler(this.txtState_Validated);
            // 
            // lblState
            // 
            lblState.Location = new System.Drawing.Point(42, 253);
            lblState.Margin = new Padding(3, 8, 0, 0);
            lblState.Name = "lblState";
            lblState.Size = new System.Drawing.Size(101, 13);
            lblState.TabIndex = 12;
            lblState.Text = "State:";
            lblState.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtCountry
            // 
            txtCountry.BindingControlSource = "Country";
            txtCountry.IsPreFilled = false;
            txtCountry.Location = new System.Drawing.Point(145, 275);
            txtCountry.Margin = new Padding(3, 8, 0, 0);
            txtCountry.Name = "txtCountry";
            txtCountry.NonPreFillForeColor = System.Drawing.Color.Empty;
            txtCountry.Properties.Appearance.Options.UseTextOptions = true;
            txtCountry.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            txtCountry.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtCountry.Size = new System.Drawing.Size(270, 20);
            txtCountry.TabIndex = 17;
            // 
            // lblCountry
            // 
            lblCountry.Location = new System.Drawing.Point(42, 278);
            lblCountry.Margin = new Padding(3, 8, 0, 0);
            lblCountry.Name = "lblCountry";
            lblCountry.Size = new System.Drawing.Size(101, 13);
            lblCountry.TabIndex = 16;
            lblCountry.Text = "Country:";
            lblCountry.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPostcode
            // 
            lblPostcode.Location = new System.Drawing.Point(212, 253);
            lblPostcode.Margin = new Padding(3, 8, 0, 0);
            lblPostcode.Name = "lblPostcode";
            lblPostcode.Size = new System.Drawing.Size(83, 13);
            lblPostcode.TabIndex = 14;
            lblPostcode.Text = "Postcode:";
            lblPostcode.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtSignatory
            // 
            txtSignatory.BindingControlSource = "AuthorizedSignatory";
            txtSignatory.IsPreFilled = false;
            txtSignatory.Location = new System.Drawing.Point(145, 421);
            txtSignatory.Margin = new Padding(3, 8, 0, 0);
            txtSignatory.Name = "txtSignatory";
            txtSignatory.NonPreFillForeColor = System.Drawing.Color.Empty;
            txtSignatory.Properties.Appearance.Options.UseTextOptions = true;
            txtSignatory.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            txtSignatory.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtSignatory.Size = new System.Drawing.Size(270, 20);
            txtSignatory.TabIndex = 32;
            // 
            // lblSignatory
            // 
            lblSignatory.Location = new System.Drawing.Point(23, 424);
            lblSignatory.Margin = new Padding(3, 8, 0, 0);
            lblSignatory.Name = "lblSignatory";
            lblSignatory.Size = new System.Drawing.Size(120, 13);
            lblSignatory.TabIndex = 31;
            lblSignatory.Text = "Authorised Signatory:";
            lblSignatory.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtABNorWPN
            // 
            txtABNorWPN.BindingControlSource = "AbnOrWpn";
            txtABNorWPN.IsPreFilled = false;
            txtABNorWPN.Location = new System.Drawing.Point(145, 396);
            txtABNorWPN.Margin = new Padding(3, 8, 0, 0);
            txtABNorWPN.Name = "txtABNorWPN";
            txtABNorWPN.NonPreFillForeColor = System.Drawing.Color.Empty;
            txtABNorWPN.Properties.Appearance.Options.UseTextOptions = true;
            txtABNorWPN.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            txtABNorWPN.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Strong;
            txtABNorWPN.Properties.Mask.EditMask = "[0-9 ]{0,14}";
            txtABNorWPN.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtABNorWPN.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtABNorWPN.Size = new System.Drawing.Size(138, 20);
            txtABNorWPN.SuppressAutoFormatting = true;
            txtABNorWPN.TabIndex = 28;
            txtABNorWPN.Leave += new System.EventHandler(this.txtABNorWPN_Leave);
            // 
            // txtContactEmail
            // 
            txtContactEmail.BindingControlSource = "Email";
            txtContactEmail.IsPreFilled = false;
            txtContactEmail.Location = new System.Drawing.Point(145, 371);
            txtContactEmail.Margin = new Padding(3, 8, 0, 0);
            txtContactEmail.Name = "txtContactEmail";
            txtContactEmail.NonPreFillForeColor = System.Drawing.Color.Empty;
            txtContactEmail.Properties.Appearance.Options.UseTextOptions = true;
            txtContactEmail.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            txtContactEmail.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtContactEmail.Size = new System.Drawing.Size(270, 20);
            txtContactEmail.TabIndex = 26;
            // 
            // lblContactEmail
            // 
            lblContactEmail.Location = new System.Drawing.Point(42, 374);
            lblContactEmail.Margin = new Padding(3, 8, 0, 0);
            lblContactEmail.Name = "lblContactEmail";
            lblContactEmail.Size = new System.Drawing.Size(101, 13);
            lblContactEmail.TabIndex = 25;
            lblContactEmail.Text = "Email:";
            lblContactEmail.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtContactPhone
            // 
            txtContactPhone.BindingControlSource = "Phone";
            txtContactPhone.IsPreFilled = false;
            txtContactPhone.Location = new System.Drawing.Point(145, 346);
            txtContactPhone.Margin = new Padding(3, 8, 0, 0);
            txtContactPhone.Name = "txtContactPhone";
            txtContactPhone.NonPreFillForeColor = System.Drawing.Color.Empty;
            txtContactPhone.Properties.Appearance.Options.UseTextOptions = true;
            txtContactPhone.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            txtContactPhone.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtContactPhone.Size = new System.Drawing.Size(110, 20);
            txtContactPhone.TabIndex = 22;
            // 
            // lblContactPhone
            // 
            lblContactPhone.BindingControlSource = "ContactPhone";
            lblContactPhone.Location = new System.Drawing.Point(42, 349);
            lblContactPhone.Margin = new Padding(3, 8, 0, 0);
            lblContactPhone.Name = "lblContactPhone";
            lblContactPhone.Size = new System.Drawing.Size(101, 13);
            lblContactPhone.TabIndex = 21;
            lblContactPhone.Text = "Phone:";
            lblContactPhone.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtContactName
            // 
            txtContactName.BindingControlSource = "Name";
            txtContactName.IsPreFilled = false;
            txtContactName.Location = new System.Drawing.Point(145, 321);
            txtContactName.Margin = new Padding(3, 8, 0, 0);
            txtContactName.Name = "txtContactName";
            txtContactName.NonPreFillForeColor = System.Drawing.Color.Empty;
            txtContactName.Properties.Appearance.Options.UseTextOptions = true;
            txtContactName.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            txtContactName.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtContactName.Size = new System.Drawing.Size(270, 20);
            txtContactName.TabIndex = 20;
            // 
            // lblName
            // 
            lblName.Location = new System.Drawing.Point(42, 324);
            lblName.Margin = new Padding(3, 8, 0, 0);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(101, 13);
            lblName.TabIndex = 19;
            lblName.Text = "Name:";
            lblName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblContactDetails
            // 
            lblContactDetails.AutoSize = true;
            lblContactDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            lblContactDetails.Location = new System.Drawing.Point(20, 302);
            lblContactDetails.Margin = new Padding(3, 8, 0, 0);
            lblContactDetails.Name = "lblContactDetails";
            lblContactDetails.Size = new System.Drawing.Size(94, 13);
            lblContactDetails.TabIndex = 18;
            lblContactDetails.Text = "Contact Details";
            // 
            // txtContactFax
            // 
            txtContactFax.BindingControlSource = "Fax";
            txtContactFax.IsPreFilled = false;
            txtContactFax.Location = new System.Drawing.Point(305, 346);
            txtContactFax.Margin = new Padding(3, 8, 0, 0);
            txtContactFax.Name = "txtContactFax";
            txtContactFax.NonPreFillForeColor = System.Drawing.Color.Empty;
            txtContactFax.Properties.Appearance.Options.UseTextOptions = true;
            txtContactFax.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            txtContactFax.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtContactFax.Size = new System.Drawing.Size(110, 20);
            txtContactFax.TabIndex = 24;
            // 
            // lblContactFax
            // 
            lblContactFax.BindingControlSource = "";
            lblContactFax.Location = new System.Drawing.Point(276, 349);
            lblContactFax.Margin = new Padding(3, 8, 0, 0);
            lblContactFax.Name = "lblContactFax";
            lblContactFax.Size = new System.Drawing.Size(27, 13);
            lblContactFax.TabIndex = 23;
            lblContactFax.Text = "Fax:";
            lblContactFax.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblABNorWPN
            // 
            lblABNorWPN.Location = new System.Drawing.Point(42, 399);
            lblABNorWPN.Margin = new Padding(3, 8, 0, 0);
            lblABNorWPN.Name = "lblABNorWPN";
            lblABNorWPN.Size = new System.Drawing.Size(101, 13);
            lblABNorWPN.TabIndex = 27;
            lblABNorWPN.Text = "ABN or WPN:";
            lblABNorWPN.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // chkIUseAThirdPartyServiceProvider
            // 
            chkIUseAThirdPartyServiceProvider.BindingControlSource = "UseThirdPartyServiceProvider";
            chkIUseAThirdPartyServiceProvider.Location = new System.Drawing.Point(23, 445);
            chkIUseAThirdPartyServiceProvider.Margin = new Padding(3, 8, 0, 0);
            chkIUseAThirdPartyServiceProvider.Name = "chkIUseAThirdPartyServiceProvider";
            chkIUseAThirdPartyServiceProvider.NotChecked = true;
            chkIUseAThirdPartyServiceProvider.Properties.AutoWidth = true;
            chkIUseAThirdPartyServiceProvider.Properties.Caption =
                "I use a &third party service provider to lodge my payment summaries.";
            chkIUseAThirdPartyServiceProvider.Size = new System.Drawing.Size(350, 19);
            chkIUseAThirdPartyServiceProvider.TabIndex = 33;
            // 
            // txtPostcode
            // 
            txtPostcode.BindingControlSource = "Postcode";
            txtPostcode.IsPreFilled = false;
            txtPostcode.Location = new System.Drawing.Point(297, 250);
            txtPostcode.Margin = new Padding(3, 8, 0, 0);
            txtPostcode.Name = "txtPostcode";
            txtPostcode.NonPreFillForeColor = System.Drawing.Color.Empty;
            txtPostcode.Properties.Appearance.Options.UseTextOptions = true;
            txtPostcode.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            txtPostcode.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtPostcode.Size = new System.Drawing.Size(49, 20);
            txtPostcode.TabIndex = 15;
            txtPostcode.Validated += new EventHandler(this.txtState_Validated);
            // 
            // lblABNBranch
            // 
            lblABNBranch.Location = new System.Drawing.Point(304, 399);
            lblABNBranch.Margin = new Padding(3, 8, 0, 0);
            lblABNBranch.Name = "lblABNBranch";
            lblABNBranch.Size = new System.Drawing.Size(69, 13);
            lblABNBranch.TabIndex = 29;
            lblABNBranch.Text = "ABN Branch:";
            lblABNBranch.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtABNBranch
            // 
            txtABNBranch.BindingControlSource = "AbnBranch";
            txtABNBranch.IsPreFilled = false;
            txtABNBranch.Location = new System.Drawing.Point(375, 396);
            txtABNBranch.Margin = new Padding(3, 8, 0, 0);
            txtABNBranch.Name = "txtABNBranch";
            txtABNBranch.NonPreFillForeColor = System.Drawing.Color.Empty;
            txtABNBranch.Properties.Appearance.Options.UseTextOptions = true;
            txtABNBranch.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            txtABNBranch.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtABNBranch.Size = new System.Drawing.Size(40, 20);
            txtABNBranch.TabIndex = 30;
            // 
            // PaymentSummaryCompanyInformation
            // 
            Appearance.BackColor = System.Drawing.Color.Transparent;
            Appearance.Options.UseBackColor = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            Controls.Add(lblABNBranch);
            Controls.Add(txtABNBranch);
            Controls.Add(txtPostcode);
            Controls.Add(chkIUseAThirdPartyServiceProvider);
            Controls.Add(lblABNorWPN);
            Controls.Add(txtContactFax);
            Controls.Add(lblContactFax);
            Controls.Add(txtSignatory);
            Controls.Add(lblSignatory);
            Controls.Add(txtABNorWPN);
            Controls.Add(txtContactEmail);
            Controls.Add(lblContactEmail);
            Controls.Add(txtContactPhone);
            Controls.Add(lblContactPhone);
            Controls.Add(txtContactName);
            Controls.Add(lblName);
            Controls.Add(lblContactDetails);
            Controls.Add(lblPostcode);
            Controls.Add(txtCountry);
            Controls.Add(lblCountry);
            Controls.Add(txtState);
            Controls.Add(lblState);
            Controls.Add(txtSuburb);
            Controls.Add(lblSuburb);
            Controls.Add(txtStreetAddress2);
            Controls.Add(txtStreetAddress1);
            Controls.Add(lblStreetAddress);
            Controls.Add(txtTradingName);
            Controls.Add(lblTradingName);
            Controls.Add(txtCompanyName);
            Controls.Add(lblCompanyName);
            Controls.Add(lblCompanyDetails);
            Controls.Add(lblPageMessage);
            Controls.Add(lblPageTitle);
            FormProperties.ShowToolStrip = true;
            Name = "PaymentSummaryCompanyInformation";
            PageText = "Company Information";
            Size = new System.Drawing.Size(530, 515);
            WindowHelpContextID = 2;
            WindowHelpID = WindowID.uwBilldetails;
            ((ISupportInitialize) (AccountGridLookupEditor)).EndInit();
            ((ISupportInitialize) (TaxGridLookupEditor)).EndInit();
            ((ISupportInitialize) (CardGridLookupEditor)).EndInit();
            ((ISupportInitialize) (JobGridLookupEditor)).EndInit();
            ((ISupportInitialize) (ItemGridLookupEditor)).EndInit();
            ((ISupportInitialize) (StdMoneyCalcEdit)).EndInit();
            ((ISupportInitialize) (PosOnlyMoneyCalcEdit)).EndInit();
            ((ISupportInitialize) (repDateEdit.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize) (repDateEdit)).EndInit();
            ((ISupportInitialize) (LocationGridLookupEditor)).EndInit();
            ((ISupportInitialize) (ActivityGridLookupEditor)).EndInit();
            ((ISupportInitialize) (ItemActivityGridLookupEditor)).EndInit();
            ((ISupportInitialize) (PayrollCategoryGridLookupEditor)).EndInit();
            ((ISupportInitialize) (RepositoryMemoEdit)).EndInit();
            ((ISupportInitialize) (txtCompanyName.Properties)).EndInit();
            ((ISupportInitialize) (txtTradingName.Properties)).EndInit();
            ((ISupportInitialize) (txtStreetAddress1.Properties)).EndInit();
            ((ISupportInitialize) (txtStreetAddress2.Properties)).EndInit();
            ((ISupportInitialize) (txtSuburb.Properties)).EndInit();
            ((ISupportInitialize) (txtState.Properties)).EndInit();
            ((ISupportInitialize) (txtCountry.Properties)).EndInit();
            ((ISupportInitialize) (txtSignatory.Properties)).EndInit();
            ((ISupportInitialize) (txtABNorWPN.Properties)).EndInit();
            ((ISupportInitialize) (txtContactEmail.Properties)).EndInit();
            ((ISupportInitialize) (txtContactPhone.Properties)).EndInit();
            ((ISupportInitialize) (txtContactName.Properties)).EndInit();
            ((ISupportInitialize) (txtContactFax.Properties)).EndInit();
            ((ISupportInitialize) (chkIUseAThirdPartyServiceProvider.Properties)).EndInit();
            ((ISupportInitialize) (txtPostcode.Properties)).EndInit();
            ((ISupportInitialize) (txtABNBranch.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private StaLabel lblPageMessage;
        private StaLabel lblPageTitle;
        private StaLabel lblCompanyDetails;
        private StaLabel lblCompanyName;
        private VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit txtCompanyName;
        private VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit txtTradingName;
        private StaLabel lblTradingName;
        private VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit txtStreetAddress1;
        private StaLabel lblStreetAddress;
        private VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit txtStreetAddress2;
        private VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit txtSuburb;
        private StaLabel lblSuburb;
        private VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit txtState;
        private StaLabel lblState;
        private VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit txtCountry;
        private StaLabel lblCountry;
        private StaLabel lblPostcode;
        private VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit txtSignatory;
        private StaLabel lblSignatory;
        /// <summary>
        /// A regex mask limits this field to digits and spaces, up to 14 characters, so eleven
        /// digits plus three separators fit. txtABNorWPN_Leave regroups the value when focus
        /// leaves.
        /// </summary>
        private VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit txtABNorWPN;
        private VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit txtContactEmail;
        private StaLabel lblContactEmail;
        private VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit txtContactPhone;
        private StaLabel lblContactPhone;
        private VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit txtContactName;
        private StaLabel lblName;
        private StaLabel lblContactDetails;
        private VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit txtContactFax;
        private StaLabel lblContactFax;
        private StaLabel lblABNorWPN;
        /// <summary>
        /// Bound to the controller's UseThirdPartyServiceProvider, and may also be ticked by
        /// BindContainerCompany.
        /// </summary>
        private VALNEVIK.Huxley.UI.Controls.External.ExtCheckEdit chkIUseAThirdPartyServiceProvider;
        /// <summary>
        /// Its Validated event uses txtState_Validated, and RefreshContainerCompany may set it to
        /// "9999" and lock it.
        /// </summary>
        private VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit txtPostcode;
        private StaLabel lblABNBranch;
        private VALNEVIK.Huxley.UI.Controls.External.ExtTextEdit txtABNBranch;
    }
}
