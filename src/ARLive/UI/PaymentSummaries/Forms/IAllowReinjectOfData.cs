/*
 * Lets a form take parent data again from a controller and expose its PaymentSummaryController.
 */
using VALNEVIK.ARLive.UI.PaymentSummaries.Controllers;
using VALNEVIK.Huxley.UI.API.Base;

namespace VALNEVIK.ARLive.UI.PaymentSummaries.Forms
{
    public interface IAllowReinjectOfData
    {
        void ReinjectParentData(IController controller);

        PaymentSummaryController Controller { get; }
    }
}
