/*
 * Wraps an ISuperannuationEmployeePaymentSummaryField business object for the UI. The constructor,
 * BusinessObject and InjectBusinessObject all narrow the base class members to that interface and
 * forward to them without adding any state.
 */
namespace VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries
{
    using VALNEVIK.Huxley.API.Entities.PayrollAU;
    using VALNEVIK.Huxley.UI.API.Base;

    public class UISuperannuationEmployeePaymentSummaryField : UIReportableEmployeePaymentSummaryField, IUIObject<ISuperannuationEmployeePaymentSummaryField>
    {
        #region Constructor(s)

        /// <param name="superannuationEmployeePaymentSummaryField">The superannuation employee payment summary field.</param>
        public UISuperannuationEmployeePaymentSummaryField(ISuperannuationEmployeePaymentSummaryField superannuationEmployeePaymentSummaryField)
            : base(superannuationEmployeePaymentSummaryField)
        { }

        #endregion

        #region Public Methods

        /// <summary>
        /// Hides the base property, and the "as" cast returns null when the injected object is of
        /// another type.
        /// </summary>
        public new ISuperannuationEmployeePaymentSummaryField BusinessObject
        {
            get
            {
                return base.BusinessObject as ISuperannuationEmployeePaymentSummaryField;
            }
        }

        /// <summary>
        /// Typed overload that forwards to the base injection.
        /// </summary>
        public void InjectBusinessObject(ISuperannuationEmployeePaymentSummaryField businessObject)
        {
            base.InjectBusinessObject(businessObject);
        }

        #endregion
    }
}
