namespace VALNEVIK.Huxley.API.Entities.PayrollAU
{
    /// <summary>
    /// An amount the server calculated for one employee and one payment summary field; null
    /// amounts mean "not calculated".
    /// </summary>
    public interface IReportableEmployerPaymentSummary
    {
        int EmployeePayrollDetailsId { get; set; }
        int ReportablePaymentSummaryFieldID { get; set; }
        decimal? GeneratedAmount { get; set; }
        decimal? Amount { get; set; }
    }
}
