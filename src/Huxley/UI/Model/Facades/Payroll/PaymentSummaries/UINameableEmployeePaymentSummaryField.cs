/*
 * UI field for an employee payment summary line whose description the user can rename. The stored
 * description stays empty while the generated text is in use, so the line keeps following
 * GeneratedDescription until real custom text is entered. BusinessObject and InjectBusinessObject
 * are narrowed with `new` to the nameable type.
 */
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries
{
    public class UINameableEmployeePaymentSummaryField : UIReportableEmployeePaymentSummaryField
    {
        public UINameableEmployeePaymentSummaryField(INameableEmployeePaymentSummaryField nameableEmployeePaymentSummaryField)
            : base(nameableEmployeePaymentSummaryField)
        { }

        public new INameableEmployeePaymentSummaryField BusinessObject
        {
            get { return base.BusinessObject as INameableEmployeePaymentSummaryField; }
        }

        public new void InjectBusinessObject(INameableEmployeePaymentSummaryField businessObject)
        {
            base.InjectBusinessObject(businessObject);
        }

        public override string Description
        {
            get
            {
                // An empty or null stored description falls back to the generated one.
                return string.IsNullOrEmpty(BusinessObject.Description) ? GeneratedDescription
                                                                        : BusinessObject.Description;
            }
            set
            {
                // Typing the generated text back stores an empty string. For example, with
                // generated "Allowance", entering "Allowance" stores "" and the getter still shows
                // "Allowance". Any other value is written only when it differs from what is
                // stored.
                if (value == GeneratedDescription)
                {
                    BusinessObject.Description = string.Empty;
                } else if (value != GeneratedDescription && BusinessObject.Description != value)
                {
                    BusinessObject.Description = value;
                }
            }
        }
    }
}
