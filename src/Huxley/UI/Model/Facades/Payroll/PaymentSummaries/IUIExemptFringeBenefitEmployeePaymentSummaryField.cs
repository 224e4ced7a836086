namespace VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries
{
    /// <summary>
    /// The exempt fringe benefit line of an employee payment summary.
    /// </summary>
    public interface IUIExemptFringeBenefitEmployeePaymentSummaryField : IUIReportableEmployeePaymentSummaryField
    {
    }
}
