namespace VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries
{
    /// <summary>
    /// The lines of an employee payment summary.
    /// </summary>
    public interface IUIReportableEmployeePaymentSummaryFieldList
    {
    }
}
