/*
 * Wraps the business object for a company's payment summary name and address. Each assigned string
 * goes through StringUtility.RemoveExtraSpaces before it is stored. State is the only setter that
 * changes another property.
 */
using VALNEVIK.Huxley.API.ValueObjects;
using VALNEVIK.Huxley.UI.Model.Facades.Base;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries
{
    public class UIPaymentSummaryCompanyDetails : UIObject<IPaymentSummaryCompanyDetails>
    {
        public UIPaymentSummaryCompanyDetails(IPaymentSummaryCompanyDetails paymentSummaryCompanyDetails) : base(paymentSummaryCompanyDetails) { }

        public string CompanyName
        {
            get { return BusinessObject.CompanyName; }
            set { BusinessObject.CompanyName = StringUtility.RemoveExtraSpaces(value); }
        }

        public string TradingName
        {
            get { return BusinessObject.TradingName; }
            set { BusinessObject.TradingName = StringUtility.RemoveExtraSpaces(value); }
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

        public string City
        {
            get { return BusinessObject.City; }
            set { BusinessObject.City = StringUtility.RemoveExtraSpaces(value); }
        }

        public string State
        {
            get { return BusinessObject.State; }
            set
            {
                BusinessObject.State = StringUtility.RemoveExtraSpaces(value);
                // The check compares the value as passed, not the cleaned one. On a match it
                // writes "9999" through the Postcode property after State has been stored. A later
                // Postcode assignment replaces that value.
                if (value == "OTH")
                {
                    Postcode = "9999";
                }
            }
        }

        /// <summary>
        /// Has no link back to State, so setting the postcode never changes State.
        /// </summary>
        public string Postcode
        {
            get { return BusinessObject.Postcode; }
            set { BusinessObject.Postcode = StringUtility.RemoveExtraSpaces(value); }
        }

        public string Country
        {
            get { return BusinessObject.Country; }
            set { BusinessObject.Country = StringUtility.RemoveExtraSpaces(value); }
        }
    }
}
