/*
 * Wraps a fringe benefit payment summary field for the UI as a reportable payment summary field;
 * it is the wrapper the data template builds for lines matching the fringe benefit interface, and
 * adds a typed view of the stored object plus typed injection.
 */
namespace VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries
{
	using VALNEVIK.Huxley.API.Entities.PayrollAU;
	using VALNEVIK.Huxley.API.ValueObjects;
	using VALNEVIK.Huxley.UI.API.Base;
	using VALNEVIK.Huxley.UI.Model.Facades.Base;

    /// <title>UIFringeBenefitPaymentSummaryField</title>
    /// <className>UIFringeBenefitPaymentSummaryField</className>
    public class UIFringeBenefitPaymentSummaryField : UIReportablePaymentSummaryField, IUIObject<IFringeBenefitPaymentSummaryField>
    {
        #region Constructors

        /// <summary>
        /// This wraps a fringe-benefit field; the base stores it as a reportable field.
        /// </summary>
        public UIFringeBenefitPaymentSummaryField(IFringeBenefitPaymentSummaryField fringeBenefitPaymentSummaryField)
            : base(fringeBenefitPaymentSummaryField)
        {
        }

        #endregion

        #region IUIObject<IFringeBenefitPaymentSummaryField> Members

        /// <summary>
        /// Hides the base property with a narrower type; the as cast gives null when the stored
        /// object is some other reportable field.
        /// </summary>
        new public IFringeBenefitPaymentSummaryField BusinessObject
        {
            get
            {
                return base.BusinessObject as IFringeBenefitPaymentSummaryField;
            }
        }

        /// <summary>
        /// Typed entry point for injection; it upcasts and defers to the base, which keeps the
        /// single stored reference.
        /// </summary>
        public void InjectBusinessObject(IFringeBenefitPaymentSummaryField businessObject)
        {
            base.InjectBusinessObject(businessObject as IReportablePaymentSummaryField);
        }

        #endregion
    }
}
