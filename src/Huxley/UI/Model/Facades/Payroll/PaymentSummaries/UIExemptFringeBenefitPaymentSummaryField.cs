/*
 * Wraps an exempt fringe benefit payment summary field for the UI as a reportable payment summary
 * field, adding only a typed view of the stored business object and a typed injection entry point.
 */
namespace VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries
{
	using VALNEVIK.Huxley.API.Entities.PayrollAU;
	using VALNEVIK.Huxley.API.ValueObjects;
	using VALNEVIK.Huxley.UI.API.Base;
	using VALNEVIK.Huxley.UI.Model.Facades.Base;

    /// <title>UIExemptFringeBenefitPaymentSummaryField</title>
    /// <className>UIExemptFringeBenefitPaymentSummaryField</className>
    public class UIExemptFringeBenefitPaymentSummaryField : UIReportablePaymentSummaryField, IUIObject<IExemptFringeBenefitPaymentSummaryField>
    {
        #region Constructors

        /// <summary>
        /// All storage is in the base; nothing is set here.
        /// </summary>
        public UIExemptFringeBenefitPaymentSummaryField(IExemptFringeBenefitPaymentSummaryField exemptFringeBenefitPaymentSummaryField)
            : base(exemptFringeBenefitPaymentSummaryField)
        {
        }

        #endregion

        #region IUIObject<IExemptFringeBenefitPaymentSummaryField> Members

        /// <summary>
        /// Hides the base property; returns null if the stored object is not an exempt fringe
        /// benefit field.
        /// </summary>
        new public IExemptFringeBenefitPaymentSummaryField BusinessObject
        {
            get
            {
                return base.BusinessObject as IExemptFringeBenefitPaymentSummaryField;
            }
        }

        /// <summary>
        /// Passes the object to the base injection after an as upcast to the reportable field type.
        /// </summary>
        public void InjectBusinessObject(IExemptFringeBenefitPaymentSummaryField businessObject)
        {
            base.InjectBusinessObject(businessObject as IReportablePaymentSummaryField);
        }

        #endregion
    }
}
