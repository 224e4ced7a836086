/*
 * Reads, saves and validates electronic reporting specification data templates. It also creates
 * new company, company contact, provider and provider contact detail value objects on request.
 */
using VALNEVIK.Huxley.API.Core.Validation;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.ValueObjects;

namespace VALNEVIK.Huxley.API.Services.PayrollAU
{
    public interface IElectronicReportingSpecificationDataTemplateService :
        IService<IElectronicReportingSpecificationDataTemplate>, IValidationService
    {
        IPaymentSummaryCompanyDetails GetNewCompanyDetails();
        IPaymentSummaryCompanyContactDetails GetNewCompanyContactDetails();
        IPaymentSummaryProviderDetails GetNewProviderDetails();
        IPaymentSummaryProviderContactDetails GetNewProviderContactDetails();
    }
}
