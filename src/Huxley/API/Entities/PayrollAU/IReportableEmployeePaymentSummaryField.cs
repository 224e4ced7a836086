namespace VALNEVIK.Huxley.API.Entities.PayrollAU
{
    /// <summary>
    /// One line of an employee's payment summary: the amount reported for a template field.
    /// </summary>
    public interface IReportableEmployeePaymentSummaryField
    {
        int ReportablePaymentSummaryFieldId { get; set; }
        decimal GeneratedAmount { get; set; }
        decimal Amount { get; set; }
    }
}
