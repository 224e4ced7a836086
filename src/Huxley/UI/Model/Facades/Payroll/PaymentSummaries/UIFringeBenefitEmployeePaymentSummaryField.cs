/*
 * UI field for a fringe benefit payment summary line. It re-declares BusinessObject and
 * InjectBusinessObject with `new` and the fringe benefit type, so typed callers get narrowed
 * access while base-typed references still use the base members. The `as` cast yields null if the
 * stored object is another type.
 */
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries
{
    public class UIFringeBenefitEmployeePaymentSummaryField : UIReportableEmployeePaymentSummaryField, IUIFringeBenefitEmployeePaymentSummaryField
    {
        public UIFringeBenefitEmployeePaymentSummaryField(IFringeBenefitEmployeePaymentSummaryField fringeBenefitEmployeePaymentSummaryField)
            : base(fringeBenefitEmployeePaymentSummaryField) { }

        public new IFringeBenefitEmployeePaymentSummaryField BusinessObject
        {
            get
            {
                return base.BusinessObject as IFringeBenefitEmployeePaymentSummaryField;
            }
        }

        public new void InjectBusinessObject(IFringeBenefitEmployeePaymentSummaryField businessObject)
        {
            base.InjectBusinessObject(businessObject);
        }
    }
}
