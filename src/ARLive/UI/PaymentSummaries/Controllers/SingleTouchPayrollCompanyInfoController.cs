/*
 * Drives the company information step of the payment summary assistant. It builds a session from a
 * fresh container and refuses to continue without an existing electronic reporting specification.
 * The specification and its data template are attached to the data record after both create and
 * load. When the company details still hold a placeholder name, they are filled from the company
 * record. The details are then saved through the context, after which the data is reset.
 */
using System;
using VALNEVIK.ARLive.UI.PaymentSummaries.Context;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.Services.PayrollAU;
using VALNEVIK.Huxley.ApplicationServices.Container.API;
using VALNEVIK.Huxley.UI.Controllers.Base;
using VALNEVIK.Huxley.UI.Framework.Exception;
using VALNEVIK.Huxley.UI.Framework.View;
using VALNEVIK.Huxley.UI.Framework.ViewState;
using VALNEVIK.Huxley.UI.Model.Facades.Payroll;
using VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.ARLive.UI.PaymentSummaries.Controllers
{
    /// <summary>
    /// Payment summaries: Company Information
    /// </summary>
    public class SingleTouchPayrollCompanyInfoController : BaseControllerBusinessObject<IIntPaymentSummarySessionService, IPaymentSummarySession, UIPaymentSummarySession>
    {

        #region Public Properties
        /// <summary>
        /// Casts the base context, so a context that does not implement
        /// ISingleTouchPayrollCompanyInfoContext fails with InvalidCastException on first access.
        /// </summary>
        public ISingleTouchPayrollCompanyInfoContext Context
        {
            get { return (ISingleTouchPayrollCompanyInfoContext) base.Context; }
        }
        public bool PaymentSummariesWerePrinted { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Data is never loaded from an existing record; each request builds a new item from a
        /// fresh container.
        /// </summary>
        public override IPaymentSummarySession GetDataObject()
        {
            return GetNewItem();
        }

        public override IPaymentSummarySession GetNewItem()
        {
            var container = Context.GetNewContainerObject();

            // A missing or not-yet-saved specification stops creation with a UI exception rather
            // than returning a session that cannot be reported on.
            if (container.ElectronicReportingSpecification == null || container.ElectronicReportingSpecification.IsNew)
            {
                throw
                    new HuxleyUIException(
                        VALNEVIK.Huxley.UI.API.Enums.UIExceptionCode.
                            PaymentSummaryCanNotCreatePaymentSummarySpecification);
            }

            return container.PaymentSummarySession;
        }

        protected override void OnAfterDataRecordCreated(UIPaymentSummarySession dataRecord)
        {
            SetupElectronicReportingSpecFromContainer(dataRecord, Context.GetContainerObject());
        }

        protected override void OnAfterDataRecordLoaded(UIPaymentSummarySession dataRecord)
        {
            SetupElectronicReportingSpecFromContainer(dataRecord, Context.GetContainerObject());
        }

        private void SetupElectronicReportingSpecFromContainer(UIPaymentSummarySession dataRecord, IPaymentSummaryAssistantContainer container)
        {
            // The data template is attached only when the record exposes a specification after
            // injection; otherwise the record is left without one.
            dataRecord.InjectElectronicReportingSpec(container.ElectronicReportingSpecification);

            if (dataRecord.ElectronicReportingSpecification != null)
            {
                dataRecord.ElectronicReportingSpecification.InjectElectronicReportingSpecificationDataTemplate(
                    container.ElectronicReportingSpecificationDataTemplate);
            }
        }

        public void SetDefaultCompanyInformation()
        {
            // Defaults apply only while the stored company name equals this marker string; once a
            // real name is saved, the user's details are left alone.
            if (DataRecord.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplate.CompanyDetails.CompanyName == "HuxleyRemove")
            {
                var address = AddressLinesUtility.GetAddressLinesBlock(this.Context.Company.Address);
                var companyDetail = DataRecord.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplate.CompanyDetails;
                // Notifications are suppressed while several fields change at once and re-enabled
                // afterwards.
                companyDetail.SuppressUIPropertyChanged = true;

                // Each field is assigned unless both source and target are empty, so an empty
                // company value clears a filled target. For example, an empty address Line2 with a
                // target of "Unit 4" sets StreetAddress2 to "", while an empty source with an
                // empty target leaves the field untouched.
                if (!String.IsNullOrEmpty(Context.Company.CompanyName) || !String.IsNullOrEmpty(companyDetail.CompanyName))
                    companyDetail.CompanyName = Context.Company.CompanyName;
                if (!String.IsNullOrEmpty(address.Line1) || !String.IsNullOrEmpty(companyDetail.StreetAddress1))
                    companyDetail.StreetAddress1 = address.Line1;
                if (!String.IsNullOrEmpty(address.Line2) || !String.IsNullOrEmpty(companyDetail.StreetAddress2))
                    companyDetail.StreetAddress2 = address.Line2;
                if (!String.IsNullOrEmpty(address.Suburb) || !String.IsNullOrEmpty(companyDetail.City))
                    companyDetail.City = address.Suburb;
                if (!String.IsNullOrEmpty(address.State) || !String.IsNullOrEmpty(companyDetail.State))
                    companyDetail.State = address.State;
                if (!String.IsNullOrEmpty(address.Postcode) || !String.IsNullOrEmpty(companyDetail.Postcode))
                    companyDetail.Postcode = address.Postcode;
                if (!String.IsNullOrEmpty(address.Country) || !String.IsNullOrEmpty(companyDetail.Country))
                    companyDetail.Country = address.Country;

                companyDetail.SuppressUIPropertyChanged = false;
                var contactDetail = DataRecord.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplate.CompanyContactDetails;
                contactDetail.SuppressUIPropertyChanged = true;

                // The contact name is always cleared, because the company record supplies no
                // contact person.
                contactDetail.Name = "";
                if (!String.IsNullOrEmpty(Context.Company.PhoneNumber) || !String.IsNullOrEmpty(contactDetail.Phone))
                    contactDetail.Phone = Context.Company.PhoneNumber;
                if (!String.IsNullOrEmpty(Context.Company.FaxNumber) || !String.IsNullOrEmpty(contactDetail.Fax))
                    contactDetail.Fax = Context.Company.FaxNumber;
                if (!String.IsNullOrEmpty(Context.Company.Email) || !String.IsNullOrEmpty(contactDetail.Email))
                    contactDetail.Email = Context.Company.Email;
                if (!String.IsNullOrEmpty(Context.Company.ABN) || !String.IsNullOrEmpty(contactDetail.AbnOrWpn))
                    contactDetail.AbnOrWpn = Context.Company.ABN;
                if (!String.IsNullOrEmpty(Context.Company.ABNBranch) || !String.IsNullOrEmpty(contactDetail.AbnBranch))
                    contactDetail.AbnBranch = Context.Company.ABNBranch;


                contactDetail.SuppressUIPropertyChanged = false;
            }
        }

        public void SavePaymentSummaryCompanyDetailsData()
        {
            try
            {
                // The session and template business objects are saved together. ResetData runs
                // only when the save succeeds.
                Context.SavePaymentSetupCompanyDetailsData(DataRecord.BusinessObject, 
                    DataRecord.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplate.BusinessObject, false);

                ResetData();
            }
            
            catch (HuxleyValidationException hvex)
            {
                HandleValidationException(hvex);
            }
        }

        protected override void OnResetData(bool repopulateOnly)
        {
            // The repopulateOnly argument is ignored, so every reset is a full reset.
            base.OnResetData(false);
        }

        #endregion


    }
}
