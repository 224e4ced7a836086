/*
 * Wraps an electronic reporting specification data template for the UI, exposing its company,
 * provider and field-line parts as cached UI wrappers. Company details and company contact details
 * are created on demand through the data template service and written back onto the business
 * object when missing. Provider parts are never created here; they appear only once the business
 * object holds them, and the Set methods swap the business value and drop the stale wrapper. Field
 * lines are wrapped once, each line by the first interface it matches. The same service type
 * serves as this object's validator.
 */
namespace VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries
{
	using System.Collections.Generic;
	using VALNEVIK.Huxley.API.Entities.PayrollAU;
	using VALNEVIK.Huxley.API.Services.PayrollAU;
	using VALNEVIK.Huxley.API.ValueObjects;
	using VALNEVIK.Huxley.UI.API.Base;
	using VALNEVIK.Huxley.UI.Model.Facades.Base;
    using VALNEVIK.Huxley.UI.Resources;

    /// <title>UIElectronicReportingSpecificationDataTemplate</title>
    /// <className>UIElectronicReportingSpecificationDataTemplate</className>
    public class UIElectronicReportingSpecificationDataTemplate : UIEntity<IElectronicReportingSpecificationDataTemplate>
    {
        #region Fields

        /// <summary>
        /// Each field caches the wrapper built by its property; once set, it is kept until a Set
        /// method clears it.
        /// </summary>
        UIPaymentSummaryCompanyDetails _companyDetails;
        UIPaymentSummaryCompanyContactDetails _companyContactDetails;
        UIPaymentSummaryProviderDetails _providerDetails;
        UIPaymentSummaryProviderContactDetails _providerContactDetails;
        UIReportablePaymentSummaryFieldList _PaymentSummaryFieldLines;

        #endregion

        #region Constructors

        /// <summary>
        /// Builds nothing up front; every part is wrapped on first read.
        /// </summary>
        public UIElectronicReportingSpecificationDataTemplate(IElectronicReportingSpecificationDataTemplate electronicReportingSpecificationDataTemplate)
            : base(electronicReportingSpecificationDataTemplate)
        {

        }


        #endregion

        #region Properties

        /// <summary>
        /// Reading this property can change the business object: a missing CompanyDetails is
        /// replaced with a new one from the service before wrapping.
        /// </summary>
        public UIPaymentSummaryCompanyDetails CompanyDetails
        {
            get
            {
                if (this.BusinessObject.CompanyDetails == null)
                {
                    IElectronicReportingSpecificationDataTemplateService service = this.Context.CreateService<IElectronicReportingSpecificationDataTemplateService>(false);

                    this.BusinessObject.CompanyDetails = service.GetNewCompanyDetails();

                }

                // The wrapper is built once; if CompanyDetails on the business object is later
                // replaced elsewhere, this cached wrapper still wraps the old value.
                if (this._companyDetails == null)
                {
                    this._companyDetails = this.BuildUIObject<IPaymentSummaryCompanyDetails, UIPaymentSummaryCompanyDetails>(
                        this.BusinessObject.CompanyDetails);
                }

                return this._companyDetails;
            }
        }

        /// <summary>
        /// Same create-if-missing-then-wrap pattern as CompanyDetails, applied to the entity's
        /// ContactDetails.
        /// </summary>
        [BusinessEntityPropertyMapping("ContactDetails")]
        public UIPaymentSummaryCompanyContactDetails CompanyContactDetails
        {
            get
            {
                if (this.BusinessObject.ContactDetails == null)
                {
                    IElectronicReportingSpecificationDataTemplateService service = this.Context.CreateService<IElectronicReportingSpecificationDataTemplateService>(false);

                    this.BusinessObject.ContactDetails = service.GetNewCompanyContactDetails();
                }
                if (this._companyContactDetails == null)
                {

                    this._companyContactDetails = this.BuildUIObject<IPaymentSummaryCompanyContactDetails, UIPaymentSummaryCompanyContactDetails>(
                        this.BusinessObject.ContactDetails);
                }
                return this._companyContactDetails;
            }
        }

        /// <summary>
        /// Unlike the company parts, no default is created: this returns null while the business
        /// object has no ProviderDetails, and keeps retrying until it has one.
        /// </summary>
        public UIPaymentSummaryProviderDetails ProviderDetails
        {
            get
            {
                if (this._providerDetails == null
                    && this.BusinessObject.ProviderDetails != null)
                {
                    _providerDetails = this.BuildUIObject<IPaymentSummaryProviderDetails, UIPaymentSummaryProviderDetails>(
                    this.BusinessObject.ProviderDetails);
                }
                return _providerDetails;
            }
        }

        /// <summary>
        /// Clearing the cache first makes the next read of ProviderDetails wrap the new value;
        /// passing null leaves the property returning null.
        /// </summary>
        public void SetProviderDetails(IPaymentSummaryProviderDetails providerDetails)
        {
            _providerDetails = null;
            this.BusinessObject.ProviderDetails = providerDetails;

        }

        /// <summary>
        /// Returns null until the business object holds provider contact details, then wraps and
        /// caches them.
        /// </summary>
        [BusinessEntityPropertyMapping("ProviderContactDetails")]
        public UIPaymentSummaryProviderContactDetails ProviderContactDetails
        {
            get
            {
                if (this._providerContactDetails == null
                    && this.BusinessObject.ProviderContactDetails != null)
                {

                    this._providerContactDetails = this.BuildUIObject<IPaymentSummaryProviderContactDetails, UIPaymentSummaryProviderContactDetails>(
                        this.BusinessObject.ProviderContactDetails);
                }
                return this._providerContactDetails;
            }
        }

        /// <summary>
        /// Drops the cached wrapper so the next read wraps the newly assigned business object.
        /// </summary>
        public void SetProviderContactDetails(IPaymentSummaryProviderContactDetails newProviderContactDetailsBusObject)
        {
            _providerContactDetails = null;
            this.BusinessObject.ProviderContactDetails = newProviderContactDetailsBusObject;

        }

        /// <summary>
        /// Built once from Lines; later changes to Lines are not reflected in the cached list.
        /// </summary>
        [BusinessEntityPropertyMapping("Lines")]
        public UIReportablePaymentSummaryFieldList PaymentSummaryFieldLines
        {
            get
            {
                if (_PaymentSummaryFieldLines == null)
                {
                    // Lines is copied into a plain list before wrapping; a null Lines would throw
                    // in the foreach.
                    IList<IReportablePaymentSummaryField> reportablePaymentSummaryFieldBusObjectList = new List<IReportablePaymentSummaryField>();
                    foreach (IReportablePaymentSummaryField reportablePaymentSummaryField in this.BusinessObject.Lines)
                        reportablePaymentSummaryFieldBusObjectList.Add(reportablePaymentSummaryField);

                    _PaymentSummaryFieldLines = new UIReportablePaymentSummaryFieldList();
                    foreach (IReportablePaymentSummaryField paymentSummaryField in reportablePaymentSummaryFieldBusObjectList)
                    {
                        // The checks run in order, so an item implementing several of these
                        // interfaces gets the first matching wrapper, and an item matching none is
                        // skipped. For example, Lines holding one nameable, one standard and one
                        // unmatched item gives a list of two.
                        if ((paymentSummaryField as INameablePaymentSummaryField) != null)
                            _PaymentSummaryFieldLines.Add(this.BuildUIObject<INameablePaymentSummaryField, UINameablePaymentSummaryField>(paymentSummaryField as INameablePaymentSummaryField));

                        else if ((paymentSummaryField as IStandardPaymentSummaryField) != null)
                            _PaymentSummaryFieldLines.Add(this.BuildUIObject<IStandardPaymentSummaryField, UIStandardPaymentSummaryField>(paymentSummaryField as IStandardPaymentSummaryField));

                        else if ((paymentSummaryField as ISuperannuationPaymentSummaryField) != null)
                            _PaymentSummaryFieldLines.Add(this.BuildUIObject<ISuperannuationPaymentSummaryField,UISuperannuationPaymentSummaryField>(paymentSummaryField as ISuperannuationPaymentSummaryField));
                        else if ((paymentSummaryField as IFringeBenefitPaymentSummaryField) != null)
                            _PaymentSummaryFieldLines.Add(this.BuildUIObject<IFringeBenefitPaymentSummaryField,UIFringeBenefitPaymentSummaryField>(paymentSummaryField as IFringeBenefitPaymentSummaryField));
                    }
                }

                return _PaymentSummaryFieldLines;
            }
        }


        #endregion

        #region IUIValidatable Members

        /// <summary>
        /// Uses the same service type that supplies default company details as the validator for
        /// this object.
        /// </summary>
        protected override object GetValidator()
        {
            return this.Context.CreateService<IElectronicReportingSpecificationDataTemplateService>(false);
        }

        #endregion

    }
}
