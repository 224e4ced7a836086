/*
 * Extends the data template service contract without adding any members.
 */
namespace VALNEVIK.Huxley.API.Services.PayrollAU
{
    public interface IIntElectronicReportingSpecificationDataTemplateService : IElectronicReportingSpecificationDataTemplateService
    {
    }
}
