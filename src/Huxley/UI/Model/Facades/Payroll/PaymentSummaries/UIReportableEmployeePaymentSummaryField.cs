/*
 * Wraps one employee's reportable payment summary field. Amount and GeneratedAmount live on the
 * business object, while Name and GeneratedDescription are held only on this wrapper.
 * HasUserChangedAmount compares the two amounts. ExtendUIRules adds a length rule for Description
 * and attaches the validation service's rules for the field interface to Amount.
 */
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Core.Validation;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.Framework.BusinessRules;
using VALNEVIK.Huxley.UI.Model.Facades.Base;
using VALNEVIK.Huxley.UI.Resources;

namespace VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries
{
    public class UIReportableEmployeePaymentSummaryField : UIObject<IReportableEmployeePaymentSummaryField>, IUIReportableEmployeePaymentSummaryField
    {
        private string _description;

        public UIReportableEmployeePaymentSummaryField()
        {
        }

        public UIReportableEmployeePaymentSummaryField(
          IReportableEmployeePaymentSummaryField
            reportableEmployeePaymentSummaryField):base(reportableEmployeePaymentSummaryField)
        {
        }

        public int ReportablePaymentSummaryFieldId
        {
            get { return BusinessObject.ReportablePaymentSummaryFieldId; }
            set { BusinessObject.ReportablePaymentSummaryFieldId = value; }
        }

        public decimal GeneratedAmount
        {
            get { return BusinessObject.GeneratedAmount; }
            set { BusinessObject.GeneratedAmount = value; }
        }

        public decimal Amount
        {
            get { return BusinessObject.Amount; }
            set { BusinessObject.Amount = value; }
        }
        public string Name { get; set; }
        public string GeneratedDescription { get; set; }

        /// <summary>
        /// Reading returns GeneratedDescription and a value that is set goes only into a private
        /// field; only nameable lines take an edited description, and they override this.
        /// </summary>
        public virtual string Description
        {
            get
            {
                return GeneratedDescription;
            }
            set
            {
                _description = value;
            }
        }

        /// <summary>
        /// True whenever the two decimals differ in value. Generated 1200.00 with amount 1250.00
        /// gives true, while 1200.0 and 1200.00 compare equal and give false.
        /// </summary>
        public bool HasUserChangedAmount
        {
            get { return Amount != GeneratedAmount; }
        }

        protected override IEnumerable<IUIBusinessRuleDescriptor> ExtendUIRules(IEnumerable<IUIBusinessRuleDescriptor> uiRules)
        {
            // Starts from the base rules and treats a null result as no rules. The combined list
            // is a new one, so this method doesn't add to the base collection.
            var extendedUiRules = base.ExtendUIRules(uiRules);

            var newUiRules = new List<IUIBusinessRuleDescriptor>();
            if (extendedUiRules != null)
            {
                newUiRules.AddRange(extendedUiRules);
            }
            // Registered under this.GetType(), so a subclass gets the rule under its own type. It
            // passes Length 15 to the StringMaxLength rule for Description.
            newUiRules.Add(new UIBusinessRuleDescriptor(this.GetType(), "Description",
                "CommonBusinessRules.StringMaxLength", "CommonBusinessRules.StringMaxLength",
                new List<RuleParameter> { new RuleParameter() { Name = "Length", Value = "15" } }));
            
            // Without a ValidationService only the length rule is added. Otherwise every rule
            // returned for IReportableEmployeePaymentSummaryField is attached to Amount.
            if (ValidationService != null)
            {
                var businessRules = ValidationService.GetValidationRules(typeof(IReportableEmployeePaymentSummaryField));
                foreach (var businessRule in businessRules)
                {
                    var uiRule = new UIBusinessRuleDescriptor(this.GetType(), "Amount", businessRule);
                    newUiRules.Add(uiRule);
                }
            }
            return newUiRules;
        }
    }
}
