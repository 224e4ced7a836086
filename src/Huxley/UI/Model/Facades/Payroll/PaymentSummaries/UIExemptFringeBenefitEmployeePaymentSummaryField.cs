/*
 * Wraps an exempt fringe benefit employee payment summary field for the UI on top of the
 * reportable employee field wrapper, exposing the stored business object under its narrower
 * interface and accepting injection through that interface.
 */
namespace VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries
{
	using VALNEVIK.Huxley.API.Entities.PayrollAU;
	using VALNEVIK.Huxley.API.ValueObjects;
	using VALNEVIK.Huxley.UI.API.Base;
	using VALNEVIK.Huxley.UI.Model.Facades.Base;

    /// <title>UIExemptFringeBenefitEmployeePaymentSummaryField</title>
    /// <className>UIExemptFringeBenefitEmployeePaymentSummaryField</className>
    public class UIExemptFringeBenefitEmployeePaymentSummaryField : UIReportableEmployeePaymentSummaryField, IUIObject<IExemptFringeBenefitEmployeePaymentSummaryField>, IUIExemptFringeBenefitEmployeePaymentSummaryField
    {
        #region Constructors

        /// <summary>
        /// The base keeps the object; this class adds no fields.
        /// </summary>
        public UIExemptFringeBenefitEmployeePaymentSummaryField(IExemptFringeBenefitEmployeePaymentSummaryField exemptFringeBenefitEmployeePaymentSummaryField)
            : base(exemptFringeBenefitEmployeePaymentSummaryField)
        {
        }

        #endregion

        #region IUIObject<IExemptFringeBenefitEmployeePaymentSummaryField> Members

        /// <summary>
        /// Hides the base property; the as cast yields null when the stored object is not of the
        /// exempt fringe benefit employee type.
        /// </summary>
        new public IExemptFringeBenefitEmployeePaymentSummaryField BusinessObject
        {
            get
            {
                return base.BusinessObject as IExemptFringeBenefitEmployeePaymentSummaryField;
            }
        }

        /// <summary>
        /// Upcasts with as and hands off to the base injection, so the base remains the one place
        /// the object is stored.
        /// </summary>
        public void InjectBusinessObject(IExemptFringeBenefitEmployeePaymentSummaryField businessObject)
        {
            base.InjectBusinessObject(businessObject as IReportableEmployeePaymentSummaryField);
        }

        #endregion
    }
}
