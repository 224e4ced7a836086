/*
 * Adds nothing to BaseController except an empty constructor.
 */
using VALNEVIK.Huxley.UI.Controllers.Base;

namespace VALNEVIK.ARLive.UI.PaymentSummaries.Controllers
{
	public class ReviewPaymentSummariesController : BaseController
	{
		public ReviewPaymentSummariesController()
		{		
		}
	}
}
