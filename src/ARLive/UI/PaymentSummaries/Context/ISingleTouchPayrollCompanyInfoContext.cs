/*
 * Narrower business context over the same IPaymentSummaryAssistantContainer that exposes only the
 * company details save. IPaymentSummaryAssistantContext declares an identical signature, so one
 * class can implement both.
 */
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.ApplicationServices.Container.API;
using VALNEVIK.Huxley.UI.API.Base;

namespace VALNEVIK.ARLive.UI.PaymentSummaries.Context
{
    public interface ISingleTouchPayrollCompanyInfoContext
        : IUIContainerBusinessContext<IPaymentSummaryAssistantContainer>
    {
        void SavePaymentSetupCompanyDetailsData(IPaymentSummarySession paymentSummarySession, IElectronicReportingSpecificationDataTemplate electronicReportSpecDataTemplate, bool prepareNewProviderDetails);
    }
}
