/*
 * Wraps a reportable payment summary field as a checkable entity. Name and GeneratedDescription
 * are read-only views of the business object. Checked and ReadOnly live only on the wrapper and
 * both start false.
 */
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.UI.API;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.API.Services;
using VALNEVIK.Huxley.UI.Model.Facades.Base;
using VALNEVIK.Huxley.UtilityFramework.DependencyInjection;

namespace VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries
{
    public class UIReportablePaymentSummaryField : UIEntity<IReportablePaymentSummaryField>, IUICheckable
    {
        private string _description;

        public UIReportablePaymentSummaryField(IReportablePaymentSummaryField reportablePaymentSummaryField):base(reportablePaymentSummaryField)
        {
        }

        public bool Checked { get; set; }
        public bool ReadOnly { get; set; }

        public string Name
        {
            get { return BusinessObject.Name; }
        }

        public string GeneratedDescription
        {
            get { return BusinessObject.GeneratedDescription; }
        }
        /// <summary>
        /// Reads the business object's GeneratedDescription. An assigned value is stored only in
        /// _description and doesn't change what this getter returns.
        /// </summary>
        public virtual string Description
        {
            get
            {
                return BusinessObject.GeneratedDescription;
            }
            set
            {
                _description = value;
            }
        }
    }
}
