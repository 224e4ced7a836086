/*
 * Contract for building a SummaryCounter from employee email details, with Intialize supplying the
 * IPaymentSummarySender it uses.
 */
using VALNEVIK.ARLive.UI.PaymentSummaries.Forms;
using VALNEVIK.ARLive.UI.PaymentSummaries.Helpers;
using VALNEVIK.ARLive.UI.PaymentSummaries.Models;

namespace VALNEVIK.ARLive.UI.PaymentSummaries.Builders
{
    public interface ISummaryCounterBuilder
    {
        void WithEmailDetail(EmployeeWithEmail emailDetails);
        SummaryCounter Build();

        void Intialize(IPaymentSummarySender paymentSummarySender);
    }
}
