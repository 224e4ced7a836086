/*
 * UI field for a nameable line built on the standard payment summary field. Description passes
 * straight through to the business object, with no generated fallback and no special handling of
 * empty values. BusinessObject and InjectBusinessObject are narrowed with `new` to the nameable
 * type.
 */
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries
{
    public class UINameablePaymentSummaryField : UIStandardPaymentSummaryField
    {
        public UINameablePaymentSummaryField(INameablePaymentSummaryField nameablePaymentSummaryField)
            : base(nameablePaymentSummaryField) { }

        public new INameablePaymentSummaryField BusinessObject
        {
            get { return base.BusinessObject as INameablePaymentSummaryField; }
        }

        public new void InjectBusinessObject(INameablePaymentSummaryField businessObject)
        {
            base.InjectBusinessObject(businessObject);
        }

        public override string Description
        {
            get { return BusinessObject.Description; }
            set { BusinessObject.Description = value; }
        }
    }
}
