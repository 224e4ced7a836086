/*
 * Wraps an electronic reporting specification business object for the UI: Version and
 * EffectiveDate read and write straight through to the wrapped entity, while the data template is
 * held as a separate UI wrapper. That wrapper is filled either by
 * InjectElectronicReportingSpecificationDataTemplate or on first read of
 * ElectronicReportingSpecificationDataTemplate from the entity's template id, and the field caches
 * whichever came first.
 */
namespace VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries
{
	using System;
	using VALNEVIK.Huxley.API.Entities;
	using VALNEVIK.Huxley.API.Entities.PayrollAU;
	using VALNEVIK.Huxley.API.Services.PayrollAU;
	using VALNEVIK.Huxley.API.ValueObjects;
	using VALNEVIK.Huxley.UI.API.Base;
	using VALNEVIK.Huxley.UI.Model.Facades.Base;
    using VALNEVIK.Huxley.UI.Resources;

    /// <title>UIElectronicReportingSpecification</title>
    /// <className>UIElectronicReportingSpecification</className>
    public class UIElectronicReportingSpecification : UIEntity<IElectronicReportingSpecification>
    {
        #region Fields

        /// <summary>
        /// Cached template wrapper; while it is null the property getter rebuilds it from the
        /// business object's template id.
        /// </summary>
        private UIElectronicReportingSpecificationDataTemplate _electronicReportingSpecificationDataTemplate;

        #endregion

        #region Constructors

        /// <summary>
        /// Holds no state of its own beyond the base; the template wrapper stays null until
        /// injected or first read.
        /// </summary>
        public UIElectronicReportingSpecification(IElectronicReportingSpecification electronicReportingSpecification)
            : base(electronicReportingSpecification)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Pass-through with no local copy, so the value always reflects the wrapped entity.
        /// </summary>
        public string Version
        {
            get
            {
                return this.BusinessObject.Version;
            }
            set
            {
                this.BusinessObject.Version = value;
            }
        }

        /// <summary>
        /// Pass-through like Version; the date lives only on the business object.
        /// </summary>
        public DateTime EffectiveDate
        {
            get
            {
                return this.BusinessObject.EffectiveDate;
            }
            set
            {
                this.BusinessObject.EffectiveDate = value;
            }
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// The service is asked for through its public interface and then cast with as, so this
        /// yields null when the created service does not also implement the internal interface.
        /// </summary>
        IIntElectronicReportingSpecificationDataTemplateService ERSDataTemplateService
        {
            get
            {
                return this.Context.CreateService<IElectronicReportingSpecificationDataTemplateService>(false) as IIntElectronicReportingSpecificationDataTemplateService;
            }
        }

        #endregion

        #region IUIObject<IElectronicReportingSpecification>

        /// <summary>
        /// A null argument returns early and leaves any existing cached wrapper in place rather
        /// than clearing it.
        /// </summary>
        public void InjectElectronicReportingSpecificationDataTemplate(IElectronicReportingSpecificationDataTemplate electronicReportingSpecDataTemplate)
        {
            if (electronicReportingSpecDataTemplate == null)
            {
                return;
            }

            // Overwrites the cache, so a later read of the property returns this injected template
            // and never looks up the entity's template id.
            this._electronicReportingSpecificationDataTemplate = this.BuildUIObject<IElectronicReportingSpecificationDataTemplate, UIElectronicReportingSpecificationDataTemplate>(electronicReportingSpecDataTemplate);
            this.BindUIPropertyChanged(this._electronicReportingSpecificationDataTemplate);
        }

        /// <summary>
        /// Built lazily from the template id on first read; if the build yields null, the next read
        /// tries again.
        /// </summary>
        [BusinessEntityPropertyMapping("ElectronicReportingSpecificationDataTemplateId")]
        public UIElectronicReportingSpecificationDataTemplate ElectronicReportingSpecificationDataTemplate
        {
            get
            {
                if (this._electronicReportingSpecificationDataTemplate == null)
                {
                    this._electronicReportingSpecificationDataTemplate = this.BuildUIObject<IIntElectronicReportingSpecificationDataTemplateService, IElectronicReportingSpecificationDataTemplate, UIElectronicReportingSpecificationDataTemplate>(
                        this.BusinessObject.ElectronicReportingSpecificationDataTemplateId);
                    this.BindUIPropertyChanged(this._electronicReportingSpecificationDataTemplate);
                }

                return this._electronicReportingSpecificationDataTemplate;
            }
            set
            {
                // Replaces only the cached wrapper: the entity's template id is left unchanged and
                // no property-changed binding is made, and assigning null makes the next read
                // rebuild from the id.
                this._electronicReportingSpecificationDataTemplate = value;
            }
        }

        #endregion
    }
}
