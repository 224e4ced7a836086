/*
 * Extends the electronic reporting specification service contract without adding any members.
 */
namespace VALNEVIK.Huxley.API.Services.PayrollAU
{
    public interface IIntElectronicReportingSpecificationService : IElectronicReportingSpecificationService
    {
    }
}
