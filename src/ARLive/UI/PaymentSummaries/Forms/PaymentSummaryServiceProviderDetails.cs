/*
 * A wizard page for entering a service provider's company name, street address, postal address and
 * contact details, with its editors bound to the ProviderDetails and ProviderContactDetails
 * objects of the controller's data record. OnPageActivated binds the editors and applies the page
 * rules, but only when the controller uses a third-party service provider. While the "same as
 * street address" box is checked, the street fields' Validated handlers copy the street address
 * into the postal one, and changes to either state field rerun the "OTH" rules for country and
 * postcode. OnPageLeaving saves through PerformAction unless the provider details are empty, and
 * the pageSaved flag, cleared on each activation, limits saving to once per visit.
 */
#region Namespaces

using System;
using System.ComponentModel;
using DevExpress.XtraEditors.DXErrorProvider;
using VALNEVIK.ARLive.UI.PaymentSummaries.Controllers;
using VALNEVIK.Huxley.API.Core.Services;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.Controllers;
using VALNEVIK.Huxley.UI.Controls.External;
using VALNEVIK.Huxley.UI.Controls.Standard;
using VALNEVIK.Huxley.UI.Forms.BaseForms;
using System.Windows.Forms;
using VALNEVIK.Huxley.UI.Utilities;
using DevExpress.XtraEditors;
using System.Collections.Generic;

#endregion

namespace VALNEVIK.ARLive.UI.PaymentSummaries.Forms
{
    /// <summary>
    /// Summary description for PaymentSummaryServiceProviderDetails.
    /// </summary>
    public class PaymentSummaryServiceProviderDetails : BaseViewWizardPage, IAllowReinjectOfData
    {
        #region Constructors

        /// <summary>
        /// Only creates and wires the editors; nothing is bound to data until BindContainer runs.
        /// </summary>
        public PaymentSummaryServiceProviderDetails()
        {
            // This call is required by the Windows Form Designer.
            this.InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Set to true by OnFormClosing, and this class never sets it back; OnPageLeaving reads it
        /// so a failed save does not block leaving while the form closes, unless the next page is
        /// PaymentSummaryFields.
        /// </summary>
        public bool FormClosing;

        #region Designer Fields

        private System.ComponentModel.IContainer components;
        private StaLabel lblABNorWPN;
        private ExtTextEdit txtContactFax;
        private StaLabel lblContactFax;
        private ExtTextEdit txtFileReference;
        private StaLabel lblFileReference;
        private ExtTextEdit txtABNorWPN;
        private ExtTextEdit txtContactEmail;
        private StaLabel lblContactEmail;
        private ExtTextEdit txtContactPhone;
        private StaLabel lblContactPhone;
        private ExtTextEdit txtContactName;
        private StaLabel lblName;
        private StaLabel lblContactDetails;
        private StaLabel lblPostcode;
        private ExtTextEdit txtCountry;
        private StaLabel lblCountry;
        private ExtTextEdit txtState;
        private StaLabel lblState;
        private ExtTextEdit txtSuburb;
        private StaLabel lblSuburb;
        private ExtTextEdit txtStreetAddress2;
        private ExtTextEdit txtStreetAddress1;
        private StaLabel lblStreetAddress;
        private ExtTextEdit txtCompanyName;
        private StaLabel lblCompanyName;
        private StaLabel lblPageTitle;
        private StaLabel lblCompanyDetails;
        private ExtCheckEdit chkSameAsStreetAddress;
        private StaLabel lblPostalPostcode;
        private ExtTextEdit txtPostalCountry;
        private StaLabel lblPostalCountry;
        private ExtTextEdit txtPostalState;
        private StaLabel lblPostalState;
        private ExtTextEdit txtPostalSuburb;
        private StaLabel lblPostalSuburb;
        private ExtTextEdit txtPostalAddress2;
        private ExtTextEdit txtPostalAddress1;
        private StaLabel lblPostalAddress;
        private ExtTextEdit txtPostcode;
        private ExtTextEdit txtPostalPostcode;

        #endregion

        #region Properties

        /// <summary>
        /// Casts the base controller, so this throws InvalidCastException if the page was given a
        /// controller of another type.
        /// </summary>
        public PaymentSummaryController Controller
        {
            get { return (PaymentSummaryController)base.Controller; }
        }

        #endregion

        #region Overridden Methods

        /// <summary>
        /// Sets the offset before calling the base so the base handler sees the value.
        /// </summary>
        protected override void OnBeforeHelpRequested(object sender, UIViewHelpArgs hlpevent)
        {
            hlpevent.HelpWindowOffsetID = 50;
            base.OnBeforeHelpRequested(sender, hlpevent);
        }

        #endregion

        #region Container Methods

        /// <summary>
        /// Each editor's BindingControlSource names a property on one of the two bound objects, for
        /// example txtCountry to StreetCountry and txtPostalCountry to Country. SameAsStreetAddress
        /// runs after binding so that a checked box disables the postal editors and copies the
        /// street address into the bound postal fields.
        /// </summary>
        protected override void BindContainer()
        {
            base.BindControls(Controller.DataRecord.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplate.ProviderDetails);
            base.BindControls(Controller.DataRecord.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplate.ProviderContactDetails);
            this.SameAsStreetAddress();
        }

        /// <summary>
        /// Starts as true so leaving the page before its first activation saves nothing;
        /// OnPageActivated clears it and a successful save in OnPageLeaving sets it again.
        /// </summary>
        public bool pageSaved = true;

        /// <summary>
        /// Enforces the state-code rule for both addresses. For "OTH" the country editor is enabled
        /// and the postcode is forced to "9999" and disabled; for any other state the stored
        /// country is cleared, the country editor is disabled and the "9999" placeholder is
        /// removed. Each property is written only when it differs from the target value.
        /// </summary>
        public void RefreshContainerServiceProvider()
        {
            if (!(Enabled))
            {
                Enabled = true;
            }

            // The comparison is case-insensitive: "oth" upper-cases to "OTH" and takes this
            // branch.
            if (txtState.Text.ToUpper() == "OTH")
            {
                if (!(txtCountry.Enabled))
                {
                    txtCountry.Enabled = true;
                }

                if (txtPostcode.Text != "9999")
                {
                    txtPostcode.Text = "9999";
                }

                if (txtPostcode.Enabled)
                {
                    txtPostcode.Enabled = false;
                }
            }
            else
            {
                // The stored StreetCountry on the bound object is cleared, not the text box, and
                // only when the box shows a country.
                if (!String.IsNullOrEmpty(txtCountry.Text))
                {
                    this.Controller.DataRecord.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplate.ProviderDetails.StreetCountry = string.Empty;
                }

                ClearBlinky(txtCountry);

                if (txtCountry.Enabled)
                {
                    txtCountry.Enabled = false;
                }

                // Only the placeholder is removed, so a real postcode such as "3000" is kept when
                // the state changes away from "OTH".
                if (txtPostcode.Text == "9999")
                {
                    txtPostcode.Text = string.Empty;
                }

                if (!(txtPostcode.Enabled))
                {
                    txtPostcode.Enabled = true;
                }
            }

            // Follows the same rules as the street block, except that the postal editors are never
            // re-enabled while the box is checked, because SameAsStreetAddress keeps them
            // disabled.
            if (txtPostalState.Text.ToUpper() == "OTH")
            {
                if (!(txtPostalCountry.Enabled) && !(chkSameAsStreetAddress.Checked))
                {
                    txtPostalCountry.Enabled = true;
                }

                if (txtPostalPostcode.Text != "9999")
                {
                    txtPostalPostcode.Text = "9999";
                }

                if (txtPostalPostcode.Enabled)
                {
                    txtPostalPostcode.Enabled = false;
                }
            }
            else
            {
                if (!String.IsNullOrEmpty(txtPostalCountry.Text))
                {
                    // The postal country is stored as Country on ProviderContactDetails.
                    Controller.DataRecord.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplate.ProviderContactDetails.Country = String.Empty;
                }

                ClearBlinky(txtPostalCountry);

                if (txtPostalCountry.Enabled)
                {
                    txtPostalCountry.Enabled = false;
                }

                if (txtPostalPostcode.Text == "9999")
                {
                    txtPostalPostcode.Text = string.Empty;
                }

                if (!(txtPostalPostcode.Enabled) && !(chkSameAsStreetAddress.Checked))
                {
                    txtPostalPostcode.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Reruns the rules so the postal postcode and country follow a newly entered postal state.
        /// </summary>
        private void txtPostalState_Validated(object sender, EventArgs e)
        {
            RefreshContainerServiceProvider();
        }

        /// <summary>
        /// The order matters. For example, if the box is unchecked while the copied postal state is
        /// "OTH", SameAsStreetAddress first enables the postal postcode, then the refresh sets it
        /// to "9999" and disables it again.
        /// </summary>
        private void chkSameAsStreetAddress_CheckStateChanged(object sender, EventArgs e)
        {
            SameAsStreetAddress();
            RefreshContainerServiceProvider();
        }

        /// <summary>
        /// When the box is checked, this disables all six postal editors and asks the controller to
        /// copy the street address. Any non-empty message returned by the copy is shown as a
        /// warning. When the box is unchecked, the editors are re-enabled but the values copied
        /// into them are kept.
        /// </summary>
        private void SameAsStreetAddress()
        {
            bool enabled = !(chkSameAsStreetAddress.Checked);

            txtPostalAddress1.Enabled = enabled;
            txtPostalAddress2.Enabled = enabled;
            txtPostalSuburb.Enabled = enabled;
            txtPostalState.Enabled = enabled;
            txtPostalPostcode.Refresh();
            txtPostalPostcode.Enabled = enabled;
            txtPostalCountry.Enabled = enabled;

            if (!(enabled))
            {
                var notValidMessage = Controller.CopyProviderStreetAddressToPostalAddress();
                if (!string.IsNullOrEmpty(notValidMessage))
                {
                    MessageBoxAlert.Show(MessageBoxAlertType.Warning, notValidMessage, "Address Copy");
                }
            }
        }

        /// <summary>
        /// Clearing pageSaved on every activation makes the next OnPageLeaving attempt a save. The
        /// third-party flag is set before BindContainer, and the refresh runs after binding so that
        /// it reads the bound values.
        /// </summary>
        public override void OnPageActivated(PageActivatedEventArgs args = null)
        {
            pageSaved = false;
            if (Controller.UseThirdPartyServiceProvider)
            {
                Controller.UseThirdPartyServiceProviderUpdate(true);
                BindContainer();
                RefreshContainerServiceProvider();
            }
        }

        /// <summary>
        /// For range or max-length failures on StreetPostcode or PostCode, the two names bound to
        /// the postcode editors, a fixed four-digit warning is shown on the matching editor instead
        /// of the base handling. All other results go to the base.
        /// </summary>
        protected override void OnRefreshError(IUIValidationResult result)
        {
            if (result.PropertyName == "StreetPostcode")
            {
                if (result.SecondaryCode == ValidationServices.RangeCompareFailed ||
                    result.SecondaryCode == ValidationServices.MaxLength)
                {
                    this.SetBlinkyMessage(txtPostcode, "The Postcode must contain four digits.", VALNEVIK.Huxley.API.Core.Validation.Severity.Warning);
                    return;
                }
            }

            if (result.PropertyName == "PostCode")
            {
                if (result.SecondaryCode == ValidationServices.RangeCompareFailed ||
                    result.SecondaryCode == ValidationServices.MaxLength)
                {
                    this.SetBlinkyMessage(txtPostalPostcode, "The Postcode must contain four digits.", VALNEVIK.Huxley.API.Core.Validation.Severity.Warning);
                    return;
                }
            }

            base.OnRefreshError(result);
        }

        /// <summary>
        /// The base handling runs first, then the flag is set for OnPageLeaving to read.
        /// </summary>
        public override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            this.FormClosing = true;
        }

        public override void OnPageLeaving(PageLeavingEventArgs args)
        {
            // Once the page has been saved during this visit, leaving does nothing more.
            if (!pageSaved)
            {
                // Details are saved whenever the company name or any street field is filled. If all of them are empty,
                // they are still saved (and so validated) when the next page is
                // PaymentSummaryFields. Only the ProviderDetails fields are checked here; contact
                // details do not count.
                if (!this.ProviderDetailsAreEmpty() || (this.ProviderDetailsAreEmpty() && args.ActivatingPage.GetType() == typeof(PaymentSummaryFields)))
                {
                    // Child warnings are switched off for the save and switched back on
                    // afterwards, whatever the result.
                    SetWarningInChildren(false);
                    // pageSaved becomes true only when PerformAction reports success; on failure
                    // it stays false, so the next attempt to leave tries to save again.
                    if (PerformAction(SavePaymentSummaryData))
                    {
                        pageSaved = true;
                    }
                    else
                    {
                        // A failed save keeps the user on the page unless the form is closing. The
                        // exception is a move to PaymentSummaryFields, which is cancelled even
                        // during closing.
                        if (!(FormClosing) || args.ActivatingPage.GetType() == typeof(PaymentSummaryFields))
                        {
                            args.Cancel = true;
                        }

                    }
                    SetWarningInChildren(true);
                }                
                else if(this.ProviderDetailsAreEmpty() && args.ActivatingPage is PaymentSummaryCompanyInformation)
                {
                    //CORE-10238 - if we're going from Provider Details to Company Information don't do validation
                    //set third party provider to false
                    Controller.UseThirdPartyServiceProviderUpdate(false);
                }

            }            
        }

        /// <summary>
        /// Ignores its argument and returns true; its signature lets it be passed to PerformAction,
        /// and any exception thrown by the controller's save is left to PerformAction.
        /// </summary>
        public bool SavePaymentSummaryData(IEnumerable<IUIObject> temp)
        {
            Controller.SavePaymentSummaryProviderDetailsData();
            return true;
        }
 
        /// <summary>
        /// This is true only when the company name and every street-address field of ProviderDetails are null or empty.
        /// </summary>
        private bool ProviderDetailsAreEmpty()
        {
            // Reads the bound data object rather than the editors, so only values already pushed
            // to ProviderDetails count.
            var providerDetails = this.Controller.DataRecord.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplate.ProviderDetails;

            return
                string.IsNullOrEmpty(providerDetails.CompanyName) &&
                string.IsNullOrEmpty(providerDetails.StreetAddress1) && 
                string.IsNullOrEmpty(providerDetails.StreetAddress2) && 
                string.IsNullOrEmpty(providerDetails.StreetCity) && 
                string.IsNullOrEmpty(providerDetails.StreetState) && 
                string.IsNullOrEmpty(providerDetails.StreetPostcode) && 
                string.IsNullOrEmpty(providerDetails.StreetCountry);            
        }

        #endregion

        /// <summary>
        /// Each street-field handler recopies the whole street address while the box is checked, so
        /// the postal fields stay in step after each edit. Unlike SameAsStreetAddress, these
        /// handlers ignore the message returned by the copy.
        /// </summary>
        private void txtStreetAddress1_Validated(object sender, EventArgs e)
        {
            if (chkSameAsStreetAddress.Checked)
            {
                Controller.CopyProviderStreetAddressToPostalAddress();
            }
        }

        private void txtStreetAddress2_Validated(object sender, EventArgs e)
        {
            if (chkSameAsStreetAddress.Checked)
            {
                Controller.CopyProviderStreetAddressToPostalAddress();
            }
        }

        private void txtSuburb_Validated(object sender, EventArgs e)
        {
            if (chkSameAsStreetAddress.Checked)
            {
                Controller.CopyProviderStreetAddressToPostalAddress();
            }
        }

        /// <summary>
        /// Copying first gives the postal state the new value before the refresh applies the "OTH"
        /// rules to both addresses.
        /// </summary>
        private void txtState_Validated(object sender, EventArgs e)
        {
            if (chkSameAsStreetAddress.Checked)
            {
                Controller.CopyProviderStreetAddressToPostalAddress();
            }

            RefreshContainerServiceProvider();
        }

        private void txtPostcode_Validated(object sender, EventArgs e)
        {
            if (chkSameAsStreetAddress.Checked)
            {
                Controller.CopyProviderStreetAddressToPostalAddress();
            }
        }

        private void txtCountry_Validated(object sender, EventArgs e)
        {
            if (chkSameAsStreetAddress.Checked)
            {
                Controller.CopyProviderStreetAddressToPostalAddress();
            }
        }

        /// <summary>
        /// Regroups the number by its digit count once spaces are removed. For example,
        /// "12345678901" (11 digits) becomes "12 345 678 901", "123456789" (9) becomes "123 456
        /// 789", and "12345678" (8) becomes "12 345 678". Any other length is left exactly as
        /// typed.
        /// </summary>
        private void txtABNorWPN_Leave(object sender, EventArgs e)
        {
            var textBox = sender as ExtTextEdit;
            if (textBox == null)
            {
                return;
            }

            // The editor's mask allows only digits and spaces, up to 14 characters, so removing
            // spaces leaves digits alone.
            var number = textBox.Text.Replace(" ", "");

            switch (number.Length)
            {
                case 11:
                    textBox.Text = string.Format("{0} {1} {2} {3}", number.Substring(0, 2), number.Substring(2, 3), number.Substring(5, 3), number.Substring(8, 3));
                    break;
                case 9:
                    textBox.Text = string.Format("{0} {1} {2}", number.Substring(0, 3), number.Substring(3, 3), number.Substring(6, 3));
                    break;
                case 8:
                    textBox.Text = string.Format("{0} {1} {2}", number.Substring(0, 2), number.Substring(2, 3), number.Substring(5, 3));
                    break;
            }
        }

        #region void Dispose( bool disposing )

        /// <summary>
        /// Clean up any resources being used.
        /// </summary> 
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it is not null; the base class then releases its
            // own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region the GUI editor

        /// <summary>
        /// Creates, places and binds every editor by its BindingControlSource, and wires the
        /// Validated, Leave and CheckStateChanged handlers that drive the copy and refresh logic.
        /// The inherited repository editors are wrapped in BeginInit/EndInit along with the page's
        /// own editors.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblABNorWPN = new StaLabel();
            this.txtContactFax = new ExtTextEdit();
            this.lblContactFax = new StaLabel();
            this.txtFileReference = new ExtTextEdit();
            this.lblFileReference = new StaLabel();
            this.txtABNorWPN = new ExtTextEdit();
            this.txtContactEmail = new ExtTextEdit();
            this.lblContactEmail = new StaLabel();
            this.txtContactPhone = new ExtTextEdit();
            this.lblContactPhone = new StaLabel();
            this.txtContactName = new ExtTextEdit();
            this.lblName = new StaLabel();
            this.lblContactDetails = new StaLabel();
            this.lblPostcode = new StaLabel();
            this.txtCountry = new ExtTextEdit();
            this.lblCountry = new StaLabel();
            this.txtState = new ExtTextEdit();
            this.lblState = new StaLabel();
            this.txtSuburb = new ExtTextEdit();
            this.lblSuburb = new StaLabel();
            this.txtStreetAddress2 = new ExtTextEdit();
            this.txtStreetAddress1 = new ExtTextEdit();
            this.lblStreetAddress = new StaLabel();
            this.txtCompanyName = new ExtTextEdit();
            this.lblCompanyName = new StaLabel();
            this.lblPageTitle = new StaLabel();
            this.lblCompanyDetails = new StaLabel();
            this.chkSameAsStreetAddress = new ExtCheckEdit();
            this.lblPostalPostcode = new StaLabel();
            this.txtPostalCountry = new ExtTextEdit();
            this.lblPostalCountry = new StaLabel();
            this.txtPostalState = new ExtTextEdit();
            this.lblPostalState = new StaLabel();
            this.txtPostalSuburb = new ExtTextEdit();
            this.lblPostalSuburb = new StaLabel();
            this.txtPostalAddress2 = new ExtTextEdit();
            this.txtPostalAddress1 = new ExtTextEdit();
            this.lblPostalAddress = new StaLabel();
            this.txtPostcode = new ExtTextEdit();
            this.txtPostalPostcode = new ExtTextEdit();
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
            ((System.ComponentModel.ISupportInitialize)(this.txtContactFax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtABNorWPN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuburb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreetAddress2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreetAddress1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSameAsStreetAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostalCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostalState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostalSuburb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostalAddress2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostalAddress1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostalPostcode.Properties)).BeginInit();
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
            // lblABNorWPN
            //
            this.lblABNorWPN.HoverHelpControlTag = "lblABNorWPNService";
            this.lblABNorWPN.Location = new System.Drawing.Point(27, 451);
            this.lblABNorWPN.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblABNorWPN.Name = "lblABNorWPN";
            this.lblABNorWPN.Size = new System.Drawing.Size(101, 13);
            this.lblABNorWPN.TabIndex = 36;
            this.lblABNorWPN.Text = "ABN or WPN:";
            this.lblABNorWPN.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtContactFax
            // 
            this.txtContactFax.BindingControlSource = "Fax";
            this.txtContactFax.HoverHelpControlTag = "txtContactFaxService";
            this.txtContactFax.Location = new System.Drawing.Point(290, 398);
            this.txtContactFax.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.txtContactFax.Name = "txtContactFax";
            this.txtContactFax.Properties.Appearance.Options.UseTextOptions = true;
            this.txtContactFax.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txtContactFax.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtContactFax.Size = new System.Drawing.Size(110, 20);
            this.txtContactFax.TabIndex = 33;
            //
            // lblContactFax
            //
            this.lblContactFax.BindingControlSource = "";
            this.lblContactFax.Location = new System.Drawing.Point(261, 401);
            this.lblContactFax.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblContactFax.Name = "lblContactFax";
            this.lblContactFax.Size = new System.Drawing.Size(27, 13);
            this.lblContactFax.TabIndex = 32;
            this.lblContactFax.Text = "Fax:";
            this.lblContactFax.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtFileReference
            // 
            this.txtFileReference.BindingControlSource = "FileReference";
            this.txtFileReference.HoverHelpControlTag = "txtFileReferenceService";
            this.txtFileReference.Location = new System.Drawing.Point(130, 473);
            this.txtFileReference.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.txtFileReference.Name = "txtFileReference";
            this.txtFileReference.Properties.Appearance.Options.UseTextOptions = true;
            this.txtFileReference.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txtFileReference.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtFileReference.Size = new System.Drawing.Size(142, 20);
            this.txtFileReference.TabIndex = 39;
            //
            // lblFileReference
            //
            this.lblFileReference.HoverHelpControlTag = "lblFileReferenceService";
            this.lblFileReference.Location = new System.Drawing.Point(21, 476);
            this.lblFileReference.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblFileReference.Name = "lblFileReference";
            this.lblFileReference.Size = new System.Drawing.Size(107, 13);
            this.lblFileReference.TabIndex = 38;
            this.lblFileReference.Text = "File reference:";
            this.lblFileReference.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtABNorWPN
            // 
            this.txtABNorWPN.BindingControlSource = "AbnOrWpn";
            this.txtABNorWPN.HoverHelpControlTag = "txtABNorWPNService";
            this.txtABNorWPN.Location = new System.Drawing.Point(130, 448);
            this.txtABNorWPN.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.txtABNorWPN.Name = "txtABNorWPN";
            this.txtABNorWPN.Properties.Appearance.Options.UseTextOptions = true;
            this.txtABNorWPN.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txtABNorWPN.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.None;
            this.txtABNorWPN.Properties.Mask.EditMask = @"[0-9 ]{0,14}";
            this.txtABNorWPN.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtABNorWPN.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtABNorWPN.Size = new System.Drawing.Size(142, 20);
            this.txtABNorWPN.SuppressAutoFormatting = true;
            this.txtABNorWPN.TabIndex = 37;
            this.txtABNorWPN.Leave += new EventHandler(this.txtABNorWPN_Leave);
            // 
            // txtContactEmail
            // 
            this.txtContactEmail.BindingControlSource = "Email";
            this.txtContactEmail.HoverHelpControlTag = "txtContactEmailService";
            this.txtContactEmail.Location = new System.Drawing.Point(130, 423);
            this.txtContactEmail.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.txtContactEmail.Name = "txtContactEmail";
            this.txtContactEmail.Properties.Appearance.Options.UseTextOptions = true;
            this.txtContactEmail.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txtContactEmail.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtContactEmail.Size = new System.Drawing.Size(270, 20);
            this.txtContactEmail.TabIndex = 35;
            //
            // lblContactEmail
            //
            this.lblContactEmail.HoverHelpControlTag = "lblContactEmailService";
            this.lblContactEmail.Location = new System.Drawing.Point(27, 426);
            this.lblContactEmail.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblContactEmail.Name = "lblContactEmail";
            this.lblContactEmail.Size = new System.Drawing.Size(101, 13);
            this.lblContactEmail.TabIndex = 34;
            this.lblContactEmail.Text = "Email:";
            this.lblContactEmail.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtContactPhone
            // 
            this.txtContactPhone.BindingControlSource = "Phone";
            this.txtContactPhone.HoverHelpControlTag = "txtContactPhoneService";
            this.txtContactPhone.Location = new System.Drawing.Point(130, 398);
            this.txtContactPhone.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.txtContactPhone.Name = "txtContactPhone";
            this.txtContactPhone.Properties.Appearance.Options.UseTextOptions = true;
            this.txtContactPhone.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txtContactPhone.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtContactPhone.Size = new System.Drawing.Size(110, 20);
            this.txtContactPhone.TabIndex = 31;
            //
            // lblContactPhone
            //
            this.lblContactPhone.BindingControlSource = "ContactPhone";
            this.lblContactPhone.HoverHelpControlTag = "lblContactPhoneService";
            this.lblContactPhone.Location = new System.Drawing.Point(27, 401);
            this.lblContactPhone.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblContactPhone.Name = "lblContactPhone";
            this.lblContactPhone.Size = new System.Drawing.Size(101, 13);
            this.lblContactPhone.TabIndex = 30;
            this.lblContactPhone.Text = "Phone:";
            this.lblContactPhone.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtContactName
            // 
            this.txtContactName.BindingControlSource = "Name";
            this.txtContactName.HoverHelpControlTag = "txtContactNameService";
            this.txtContactName.Location = new System.Drawing.Point(130, 373);
            this.txtContactName.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.txtContactName.Name = "txtContactName";
            this.txtContactName.Properties.Appearance.Options.UseTextOptions = true;
            this.txtContactName.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txtContactName.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtContactName.Size = new System.Drawing.Size(270, 20);
            this.txtContactName.TabIndex = 29;
            //
            // lblName
            //
            this.lblName.HoverHelpControlTag = "lblNameService";
            this.lblName.Location = new System.Drawing.Point(27, 376);
            this.lblName.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(101, 13);
            this.lblName.TabIndex = 28;
            this.lblName.Text = "Name:";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblContactDetails
            //
            this.lblContactDetails.AutoSize = true;
            this.lblContactDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContactDetails.HoverHelpControlTag = "lblContactDetailsService";
            this.lblContactDetails.Location = new System.Drawing.Point(20, 226);
            this.lblContactDetails.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblContactDetails.Name = "lblContactDetails";
            this.lblContactDetails.Size = new System.Drawing.Size(94, 13);
            this.lblContactDetails.TabIndex = 15;
            this.lblContactDetails.Text = "Contact Details";
            //
            // lblPostcode
            //
            this.lblPostcode.Location = new System.Drawing.Point(197, 177);
            this.lblPostcode.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblPostcode.Name = "lblPostcode";
            this.lblPostcode.Size = new System.Drawing.Size(83, 13);
            this.lblPostcode.TabIndex = 11;
            this.lblPostcode.Text = "Postcode:";
            this.lblPostcode.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtCountry
            // 
            this.txtCountry.BindingControlSource = "StreetCountry";
            this.txtCountry.HoverHelpControlTag = "txtCountryService";
            this.txtCountry.Location = new System.Drawing.Point(130, 199);
            this.txtCountry.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCountry.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txtCountry.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCountry.Size = new System.Drawing.Size(201, 20);
            this.txtCountry.TabIndex = 14;
            this.txtCountry.Validated += new System.EventHandler(this.txtCountry_Validated);
            //
            // lblCountry
            //
            this.lblCountry.HoverHelpControlTag = "lblCountryService";
            this.lblCountry.Location = new System.Drawing.Point(27, 202);
            this.lblCountry.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(101, 13);
            this.lblCountry.TabIndex = 13;
            this.lblCountry.Text = "Country:";
            this.lblCountry.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtState
            // 
            this.txtState.BindingControlSource = "StreetState";
            this.txtState.HoverHelpControlTag = "txtStateService";
            this.txtState.Location = new System.Drawing.Point(130, 174);
            this.txtState.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.txtState.Name = "txtState";
            this.txtState.Properties.Appearance.Options.UseTextOptions = true;
            this.txtState.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txtState.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtState.Size = new System.Drawing.Size(49, 20);
            this.txtState.TabIndex = 10;
            this.txtState.Validated += new System.EventHandler(this.txtState_Validated);
            // 
            // lblState
            // 
            this.lblState.HoverHelpControlTag = "lblStateService";
            this.lblState.Location = new System.Drawing.Point(27, 177);
            this.lblState.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(101, 13);
            this.lblState.TabIndex = 9;
            this.lblState.Text = "State:";
            this.lblState.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtSuburb
            // 
            this.txtSuburb.BindingControlSource = "StreetCity";
            this.txtSuburb.HoverHelpControlTag = "txtSuburbService";
            this.txtSuburb.Location = new System.Drawing.Point(130, 149);
            this.txtSuburb.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.txtSuburb.Name = "txtSuburb";
            this.txtSuburb.Properties.Appearance.Options.UseTextOptions = true;
            this.txtSuburb.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txtSuburb.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtSuburb.Size = new System.Drawing.Size(270, 20);
            this.txtSuburb.TabIndex = 8;
            this.txtSuburb.Validated += new System.EventHandler(this.txtSuburb_Validated);
            // 
            // lblSuburb
            // 
            this.lblSuburb.HoverHelpControlTag = "lblSuburbService";
            this.lblSuburb.Location = new System.Drawing.Point(27, 152);
            this.lblSuburb.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblSuburb.Name = "lblSuburb";
            this.lblSuburb.Size = new System.Drawing.Size(101, 13);
            this.lblSuburb.TabIndex = 7;
            this.lblSuburb.Text = "Suburb/Town/City:";
            this.lblSuburb.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtStreetAddress2
            // 
            this.txtStreetAddress2.BindingControlSource = "StreetAddress2";
            this.txtStreetAddress2.HoverHelpControlTag = "txtStreetAddress2Service";
            this.txtStreetAddress2.Location = new System.Drawing.Point(130, 124);
            this.txtStreetAddress2.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.txtStreetAddress2.Name = "txtStreetAddress2";
            this.txtStreetAddress2.Properties.Appearance.Options.UseTextOptions = true;
            this.txtStreetAddress2.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txtStreetAddress2.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtStreetAddress2.Size = new System.Drawing.Size(270, 20);
            this.txtStreetAddress2.TabIndex = 6;
            this.txtStreetAddress2.Validated += new System.EventHandler(this.txtStreetAddress2_Validated);
            // 
            // txtStreetAddress1
            // 
            this.txtStreetAddress1.BindingControlSource = "StreetAddress1";
            this.txtStreetAddress1.HoverHelpControlTag = "txtStreetAddress1Service";
            this.txtStreetAddress1.Location = new System.Drawing.Point(130, 99);
            this.txtStreetAddress1.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.txtStreetAddress1.Name = "txtStreetAddress1";
            this.txtStreetAddress1.Properties.Appearance.Options.UseTextOptions = true;
            this.txtStreetAddress1.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txtStreetAddress1.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtStreetAddress1.Size = new System.Drawing.Size(270, 20);
            this.txtStreetAddress1.TabIndex = 5;
            this.txtStreetAddress1.Validated += new System.EventHandler(this.txtStreetAddress1_Validated);
            // 
            // lblStreetAddress
            // 
            this.lblStreetAddress.HoverHelpControlTag = "lblStreetAddressService";
            this.lblStreetAddress.Location = new System.Drawing.Point(27, 102);
            this.lblStreetAddress.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblStreetAddress.Name = "lblStreetAddress";
            this.lblStreetAddress.Size = new System.Drawing.Size(101, 13);
            this.lblStreetAddress.TabIndex = 4;
            this.lblStreetAddress.Text = "Street Address:";
            this.lblStreetAddress.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.BindingControlSource = "CompanyName";
            this.txtCompanyName.HoverHelpControlTag = "txtCompanyNameService";
            this.txtCompanyName.Location = new System.Drawing.Point(130, 74);
            this.txtCompanyName.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCompanyName.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txtCompanyName.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCompanyName.Size = new System.Drawing.Size(270, 20);
            this.txtCompanyName.TabIndex = 3;
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.HoverHelpControlTag = "lblCompanyNameService";
            this.lblCompanyName.Location = new System.Drawing.Point(27, 77);
            this.lblCompanyName.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(101, 13);
            this.lblCompanyName.TabIndex = 2;
            this.lblCompanyName.Text = "Company Name:";
            this.lblCompanyName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPageTitle
            //
            this.lblPageTitle.AutoSize = true;
            this.lblPageTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPageTitle.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblPageTitle.HoverHelpControlTag = "lblPageTitleService";
            this.lblPageTitle.Location = new System.Drawing.Point(20, 20);
            this.lblPageTitle.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblPageTitle.Name = "lblPageTitle";
            this.lblPageTitle.Size = new System.Drawing.Size(199, 20);
            this.lblPageTitle.TabIndex = 0;
            this.lblPageTitle.Text = "Service Provider Details";
            // 
            // lblCompanyDetails
            //
            this.lblCompanyDetails.AutoSize = true;
            this.lblCompanyDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompanyDetails.HoverHelpControlTag = "lblCompanyDetailsService";
            this.lblCompanyDetails.Location = new System.Drawing.Point(20, 55);
            this.lblCompanyDetails.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblCompanyDetails.Name = "lblCompanyDetails";
            this.lblCompanyDetails.Size = new System.Drawing.Size(101, 13);
            this.lblCompanyDetails.TabIndex = 1;
            this.lblCompanyDetails.Text = "Company Details";
            // 
            // chkSameAsStreetAddress
            // 
            this.chkSameAsStreetAddress.HoverHelpControlTag = "chkSameAsStreetAddressService";
            this.chkSameAsStreetAddress.Location = new System.Drawing.Point(141, 227);
            this.chkSameAsStreetAddress.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.chkSameAsStreetAddress.Name = "chkSameAsStreetAddress";
            this.chkSameAsStreetAddress.NotChecked = true;
            this.chkSameAsStreetAddress.Properties.AutoWidth = true;
            this.chkSameAsStreetAddress.Properties.Caption = "S&ame as Street Address";
            this.chkSameAsStreetAddress.Size = new System.Drawing.Size(138, 19);
            this.chkSameAsStreetAddress.TabIndex = 16;
            this.chkSameAsStreetAddress.CheckStateChanged += new System.EventHandler(this.chkSameAsStreetAddress_CheckStateChanged);
            // 
            // lblPostalPostcode
            // 
            this.lblPostalPostcode.Location = new System.Drawing.Point(197, 326);
            this.lblPostalPostcode.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblPostalPostcode.Name = "lblPostalPostcode";
            this.lblPostalPostcode.Size = new System.Drawing.Size(83, 13);
            this.lblPostalPostcode.TabIndex = 24;
            this.lblPostalPostcode.Text = "Postcode:";
            this.lblPostalPostcode.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtPostalCountry
            // 
            this.txtPostalCountry.BindingControlSource = "Country";
            this.txtPostalCountry.HoverHelpControlTag = "txtPostalCountryService";
            this.txtPostalCountry.Location = new System.Drawing.Point(130, 348);
            this.txtPostalCountry.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.txtPostalCountry.Name = "txtPostalCountry";
            this.txtPostalCountry.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPostalCountry.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txtPostalCountry.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPostalCountry.Size = new System.Drawing.Size(201, 20);
            this.txtPostalCountry.TabIndex = 27;
            //
            // lblPostalCountry
            //
            this.lblPostalCountry.HoverHelpControlTag = "lblPostalCountryService";
            this.lblPostalCountry.Location = new System.Drawing.Point(27, 351);
            this.lblPostalCountry.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblPostalCountry.Name = "lblPostalCountry";
            this.lblPostalCountry.Size = new System.Drawing.Size(101, 13);
            this.lblPostalCountry.TabIndex = 26;
            this.lblPostalCountry.Text = "Country:";
            this.lblPostalCountry.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtPostalState
            // 
            this.txtPostalState.BindingControlSource = "State";
            this.txtPostalState.HoverHelpControlTag = "txtPostalStateService";
            this.txtPostalState.Location = new System.Drawing.Point(130, 323);
            this.txtPostalState.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.txtPostalState.Name = "txtPostalState";
            this.txtPostalState.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPostalState.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txtPostalState.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPostalState.Size = new System.Drawing.Size(49, 20);
            this.txtPostalState.TabIndex = 23;
            this.txtPostalState.Validated += new System.EventHandler(this.txtPostalState_Validated);
            // 
            // lblPostalState
            // 
            this.lblPostalState.HoverHelpControlTag = "lblPostalStateService";
            this.lblPostalState.Location = new System.Drawing.Point(27, 326);
            this.lblPostalState.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblPostalState.Name = "lblPostalState";
            this.lblPostalState.Size = new System.Drawing.Size(101, 13);
            this.lblPostalState.TabIndex = 22;
            this.lblPostalState.Text = "State:";
            this.lblPostalState.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtPostalSuburb
            // 
            this.txtPostalSuburb.BindingControlSource = "City";
            this.txtPostalSuburb.HoverHelpControlTag = "txtPostalSuburbService";
            this.txtPostalSuburb.Location = new System.Drawing.Point(130, 298);
            this.txtPostalSuburb.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.txtPostalSuburb.Name = "txtPostalSuburb";
            this.txtPostalSuburb.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPostalSuburb.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txtPostalSuburb.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPostalSuburb.Size = new System.Drawing.Size(270, 20);
            this.txtPostalSuburb.TabIndex = 21;
            // 
            // lblPostalSuburb
            // 
            this.lblPostalSuburb.HoverHelpControlTag = "lblPostalSuburbService";
            this.lblPostalSuburb.Location = new System.Drawing.Point(27, 301);
            this.lblPostalSuburb.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblPostalSuburb.Name = "lblPostalSuburb";
            this.lblPostalSuburb.Size = new System.Drawing.Size(101, 13);
            this.lblPostalSuburb.TabIndex = 20;
            this.lblPostalSuburb.Text = "Suburb/Town/City:";
            this.lblPostalSuburb.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtPostalAddress2
            // 
            this.txtPostalAddress2.BindingControlSource = "Address2";
            this.txtPostalAddress2.HoverHelpControlTag = "txtPostalAddress2Service";
            this.txtPostalAddress2.Location = new System.Drawing.Point(130, 273);
            this.txtPostalAddress2.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.txtPostalAddress2.Name = "txtPostalAddress2";
            this.txtPostalAddress2.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPostalAddress2.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txtPostalAddress2.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPostalAddress2.Size = new System.Drawing.Size(270, 20);
            this.txtPostalAddress2.TabIndex = 19;
            // 
            // txtPostalAddress1
            // 
            this.txtPostalAddress1.BindingControlSource = "Address1";
            this.txtPostalAddress1.HoverHelpControlTag = "txtPostalAddress1Service";
            this.txtPostalAddress1.Location = new System.Drawing.Point(130, 248);
            this.txtPostalAddress1.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.txtPostalAddress1.Name = "txtPostalAddress1";
            this.txtPostalAddress1.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPostalAddress1.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txtPostalAddress1.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPostalAddress1.Size = new System.Drawing.Size(270, 20);
            this.txtPostalAddress1.TabIndex = 18;
            //
            // lblPostalAddress
            //
            this.lblPostalAddress.HoverHelpControlTag = "lblPostalAddressService";
            this.lblPostalAddress.Location = new System.Drawing.Point(27, 251);
            this.lblPostalAddress.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblPostalAddress.Name = "lblPostalAddress";
            this.lblPostalAddress.Size = new System.Drawing.Size(101, 13);
            this.lblPostalAddress.TabIndex = 17;
            this.lblPostalAddress.Text = "Postal Address:";
            this.lblPostalAddress.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtPostcode
            // 
            this.txtPostcode.BindingControlSource = "StreetPostcode";
            this.txtPostcode.HoverHelpControlTag = "txtPostcodeService";
            this.txtPostcode.Location = new System.Drawing.Point(282, 174);
            this.txtPostcode.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.txtPostcode.Name = "txtPostcode";
            this.txtPostcode.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPostcode.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txtPostcode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPostcode.Size = new System.Drawing.Size(49, 20);
            this.txtPostcode.TabIndex = 12;
            this.txtPostcode.Validated += new System.EventHandler(this.txtPostcode_Validated);
            // 
            // txtPostalPostcode
            // 
            this.txtPostalPostcode.BindingControlSource = "PostCode";
            this.txtPostalPostcode.HoverHelpControlTag = "txtPostalPostcodeService";
            this.txtPostalPostcode.Location = new System.Drawing.Point(282, 323);
            this.txtPostalPostcode.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.txtPostalPostcode.Name = "txtPostalPostcode";
            this.txtPostalPostcode.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPostalPostcode.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txtPostalPostcode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPostalPostcode.Size = new System.Drawing.Size(49, 20);
            this.txtPostalPostcode.TabIndex = 25;
            // 
            // PaymentSummaryServiceProviderDetails
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtPostalPostcode);
            this.Controls.Add(this.txtPostcode);
            this.Controls.Add(this.lblPostalPostcode);
            this.Controls.Add(this.txtPostalCountry);
            this.Controls.Add(this.lblPostalCountry);
            this.Controls.Add(this.txtPostalState);
            this.Controls.Add(this.lblPostalState);
            this.Controls.Add(this.txtPostalSuburb);
            this.Controls.Add(this.lblPostalSuburb);
            this.Controls.Add(this.txtPostalAddress2);
            this.Controls.Add(this.txtPostalAddress1);
            this.Controls.Add(this.lblPostalAddress);
            this.Controls.Add(this.chkSameAsStreetAddress);
            this.Controls.Add(this.lblABNorWPN);
            this.Controls.Add(this.txtContactFax);
            this.Controls.Add(this.lblContactFax);
            this.Controls.Add(this.txtFileReference);
            this.Controls.Add(this.lblFileReference);
            this.Controls.Add(this.txtABNorWPN);
            this.Controls.Add(this.txtContactEmail);
            this.Controls.Add(this.lblContactEmail);
            this.Controls.Add(this.txtContactPhone);
            this.Controls.Add(this.lblContactPhone);
            this.Controls.Add(this.txtContactName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblContactDetails);
            this.Controls.Add(this.lblPostcode);
            this.Controls.Add(this.txtCountry);
            this.Controls.Add(this.lblCountry);
            this.Controls.Add(this.txtState);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.txtSuburb);
            this.Controls.Add(this.lblSuburb);
            this.Controls.Add(this.txtStreetAddress2);
            this.Controls.Add(this.txtStreetAddress1);
            this.Controls.Add(this.lblStreetAddress);
            this.Controls.Add(this.txtCompanyName);
            this.Controls.Add(this.lblCompanyName);
            this.Controls.Add(this.lblCompanyDetails);
            this.Controls.Add(this.lblPageTitle);
            this.FormProperties.ShowToolStrip = true;
            this.Name = "PaymentSummaryServiceProviderDetails";
            this.PageText = "Service Provider Details";
            this.Size = new System.Drawing.Size(530, 515);
            this.WindowHelpContextID = 2;
            this.WindowHelpID = ((VALNEVIK.Huxley.UI.API.Base.WindowID)(121));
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
            ((System.ComponentModel.ISupportInitialize)(this.txtContactFax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtABNorWPN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuburb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreetAddress2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreetAddress1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSameAsStreetAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostalCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostalState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostalSuburb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostalAddress2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostalAddress1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostalPostcode.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Implementation of IAllowReinjectOfData

        /// <inheritdoc />
        void IAllowReinjectOfData.ReinjectParentData(IController controller)
        {
            // The explicit interface member forwards to the base class's ReinjectParentData.
            base.ReinjectParentData(controller);
        }
        #endregion
    }
}
