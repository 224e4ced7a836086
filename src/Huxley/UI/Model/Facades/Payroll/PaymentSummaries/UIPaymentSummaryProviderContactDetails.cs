/*
 * Wraps the business object for the payment summary provider's contact and postal details. Every
 * setter, Phone and Fax included, passes its value through StringUtility.RemoveExtraSpaces before
 * storing it, and every getter reads straight from the business object. The address fields follow
 * the same pattern as the company details, except that the postcode property here is named
 * PostCode.
 */
using VALNEVIK.Huxley.API.ValueObjects;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.Model.Facades.Base;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries
{
    public class UIPaymentSummaryProviderContactDetails : UIObject<IPaymentSummaryProviderContactDetails>
    {
        public UIPaymentSummaryProviderContactDetails(IPaymentSummaryProviderContactDetails paymentSummaryProviderContactDetails) : base(paymentSummaryProviderContactDetails) { }

        public string Name
        {
            get { return BusinessObject.Name; }
            set { BusinessObject.Name = StringUtility.RemoveExtraSpaces(value); }
        }

        public string Phone
        {
            get { return BusinessObject.Phone; }
            // Phone and Fax get only space removal here, not the phone-number formatting used by
            // the company contact details.
            set { BusinessObject.Phone = StringUtility.RemoveExtraSpaces(value); }
        }

        public string Fax
        {
            get { return BusinessObject.Fax; }
            set { BusinessObject.Fax = StringUtility.RemoveExtraSpaces(value); }
        }

        public string Email
        {
            get { return BusinessObject.Email; }
            set { BusinessObject.Email = StringUtility.RemoveExtraSpaces(value); }
        }

        public string AbnOrWpn
        {
            get { return BusinessObject.AbnOrWpn; }
            set { BusinessObject.AbnOrWpn = StringUtility.RemoveExtraSpaces(value); }
        }

        /// <summary>
        /// Cleaned like the other text fields; no length or format check happens in this setter.
        /// </summary>
        public string FileReference
        {
            get { return BusinessObject.FileReference; }
            set { BusinessObject.FileReference = StringUtility.RemoveExtraSpaces(value); }
        }

        public string Address1
        {
            get { return BusinessObject.Address1; }
            set { BusinessObject.Address1 = StringUtility.RemoveExtraSpaces(value); }
        }

        public string Address2
        {
            get { return BusinessObject.Address2; }
            set { BusinessObject.Address2 = StringUtility.RemoveExtraSpaces(value); }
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
                // Compares the raw value to "OTH". On a match it assigns "9999" through PostCode
                // after State is stored, so the postcode also goes through space removal. A later
                // PostCode assignment overwrites it.
                if (value == "OTH")
                {
                    PostCode = "9999";
                }
            }
        }

        public string PostCode
        {
            get { return BusinessObject.PostCode; }
            set { BusinessObject.PostCode = StringUtility.RemoveExtraSpaces(value); }
        }

        public string Country
        {
            get { return BusinessObject.Country; }
            set { BusinessObject.Country = StringUtility.RemoveExtraSpaces(value); }
        }
    }
}
