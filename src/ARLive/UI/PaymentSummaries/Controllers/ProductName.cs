/*
 * Formats the provider label and the product code's localised text, separated by one space, into a
 * single display string.
 */
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.Resources;
using VALNEVIK.Huxley.UI.Utilities;

namespace VALNEVIK.ARLive.UI.PaymentSummaries.Controllers
{
    internal class ProductName
    {
        private readonly IUIProductProfile _productProfile;

        public ProductName(IUIProductProfile productProfile)
        {
            _productProfile = productProfile;
        }

        public string Value()
        {
            return string.Format("{0} {1}", Languages.Application_Provider, _productProfile.ProductCode.GetLocalisedText(_productProfile));
        }
    }
}
