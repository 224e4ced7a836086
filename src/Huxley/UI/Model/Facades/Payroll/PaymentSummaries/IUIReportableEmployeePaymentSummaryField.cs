/*
 * UI wrapper over an IReportableEmployeePaymentSummaryField, holding a field id with separate
 * Amount and GeneratedAmount decimals.
 */
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.UI.API;
using VALNEVIK.Huxley.UI.API.Base;

namespace VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries
{
    public interface IUIReportableEmployeePaymentSummaryField :
        IUIObject<IReportableEmployeePaymentSummaryField>
    {
        int ReportablePaymentSummaryFieldId { get; set; }
        /// <summary>
        /// Both amounts can be set on their own.
        /// </summary>
        decimal Amount { get; set; }
        decimal GeneratedAmount { get; set; }
    }
}
