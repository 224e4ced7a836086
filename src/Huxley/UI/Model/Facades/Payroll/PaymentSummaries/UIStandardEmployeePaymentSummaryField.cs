/*
 * Narrows the employee payment summary field wrapper to the standard field interface, reusing the
 * base class's amounts, description and rules.
 */
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.UI.API.Base;

namespace VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries
{
    public class UIStandardEmployeePaymentSummaryField : UIReportableEmployeePaymentSummaryField, IUIObject<IStandardEmployeePaymentSummaryField>
    {
        public UIStandardEmployeePaymentSummaryField(
          IStandardEmployeePaymentSummaryField standardEmployeePaymentSummaryField) : base(standardEmployeePaymentSummaryField)
        {
        }

        public new IStandardEmployeePaymentSummaryField BusinessObject
        {
            // The as cast gives null when the held object isn't an
            // IStandardEmployeePaymentSummaryField.
            get { return base.BusinessObject as IStandardEmployeePaymentSummaryField; }
        }

        public void InjectBusinessObject(IStandardEmployeePaymentSummaryField businessObject)
        {
            // Forwards to the base injector; only the parameter type is narrower.
            base.InjectBusinessObject(businessObject);
        }
    }
}
