namespace VALNEVIK.Huxley.API.Entities.PayrollAU
{
    /// <summary>
    /// A field (box) of the payment summary in the reporting template.
    /// </summary>
    public interface IReportablePaymentSummaryField : IEntity
    {
        string Name { get; set; }
        string GeneratedDescription { get; set; }
    }
}
