/*
 * Wraps the business object for the payment summary provider's company name and street address,
 * and every setter cleans its value with StringUtility.RemoveExtraSpaces. City, state, postcode
 * and country are exposed as StreetCity, StreetState, StreetPostcode and StreetCountry, names the
 * business object doesn't use. Each of these is tagged with BusinessEntityPropertyMapping, naming
 * the business object property that its getter and setter use.
 */
using VALNEVIK.Huxley.API.ValueObjects;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.Model.Facades.Base;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries
{
    public class UIPaymentSummaryProviderDetails : UIObject<IPaymentSummaryProviderDetails>
    {
        public UIPaymentSummaryProviderDetails(IPaymentSummaryProviderDetails paymentSummaryProviderDetails) : base(paymentSummaryProviderDetails) { }

        public string CompanyName
        {
            get { return BusinessObject.CompanyName; }
            set { BusinessObject.CompanyName = StringUtility.RemoveExtraSpaces(value); }
        }

        public string StreetAddress1
        {
            get { return BusinessObject.StreetAddress1; }
            set { BusinessObject.StreetAddress1 = StringUtility.RemoveExtraSpaces(value); }
        }

        public string StreetAddress2
        {
            get { return BusinessObject.StreetAddress2; }
            set { BusinessObject.StreetAddress2 = StringUtility.RemoveExtraSpaces(value); }
        }

        /// <summary>
        /// The attribute names City, the property this getter and setter actually use; keep the two
        /// in step if either one is renamed.
        /// </summary>
        [BusinessEntityPropertyMapping("City")]
        public string StreetCity
        {
            get { return BusinessObject.City; }
            set { BusinessObject.City = StringUtility.RemoveExtraSpaces(value); }
        }

        [BusinessEntityPropertyMapping("State")]
        public string StreetState
        {
            get { return BusinessObject.State; }
            set
            {
                BusinessObject.State = StringUtility.RemoveExtraSpaces(value);
                // An exact "OTH" state sets StreetPostcode to "9999", which lands in the business
                // object's Postcode after State has been stored.
                if (value == "OTH")
                {
                    StreetPostcode = "9999";
                }
            }
        }

        [BusinessEntityPropertyMapping("Postcode")]
        public string StreetPostcode
        {
            get { return BusinessObject.Postcode; }
            set { BusinessObject.Postcode = StringUtility.RemoveExtraSpaces(value); }
        }

        [BusinessEntityPropertyMapping("Country")]
        public string StreetCountry
        {
            get { return BusinessObject.Country; }
            set { BusinessObject.Country = StringUtility.RemoveExtraSpaces(value); }
        }
    }
}
