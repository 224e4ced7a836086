namespace VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries
{
    /// <summary>
    /// The reportable fringe benefit line of an employee payment summary.
    /// </summary>
    public interface IUIFringeBenefitEmployeePaymentSummaryField : IUIReportableEmployeePaymentSummaryField
    {
    }
}
