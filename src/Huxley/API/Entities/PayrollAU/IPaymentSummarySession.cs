/*
 * A payment summary session: its payroll year and its reporting specification id.
 */
namespace VALNEVIK.Huxley.API.Entities.PayrollAU
{
    public interface IPaymentSummarySession : IEntity
    {
        int PayrollYear { get; set; }
        int ElectronicReportingSpecificationId { get; set; }
    }
}
