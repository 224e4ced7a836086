/*
 * Wraps the business object for a company's payment summary contact details and cleans each value
 * as it is assigned. Phone and Fax go through StringUtility.FormatPhoneNumber; Name, Email,
 * AbnOrWpn and AuthorizedSignatory go through StringUtility.RemoveExtraSpaces; AbnBranch is parsed
 * as a number. Getters return what the business object holds, so a value read back can differ from
 * the one assigned.
 */
using VALNEVIK.Huxley.API.ValueObjects;
using VALNEVIK.Huxley.UI.API.Base;
using VALNEVIK.Huxley.UI.Model.Facades.Base;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.UI.Model.Facades.Payroll.PaymentSummaries
{
    public class UIPaymentSummaryCompanyContactDetails : UIObject<IPaymentSummaryCompanyContactDetails>
    {
        public UIPaymentSummaryCompanyContactDetails(IPaymentSummaryCompanyContactDetails paymentSummaryCompanyContactDetails) : base(paymentSummaryCompanyContactDetails) { }

        public string Name
        {
            get { return BusinessObject.Name; }
            set { BusinessObject.Name = StringUtility.RemoveExtraSpaces(value); }
        }

        public string Phone
        {
            get { return BusinessObject.Phone; }
            set { BusinessObject.Phone = StringUtility.FormatPhoneNumber(value); }
        }

        public string Fax
        {
            get { return BusinessObject.Fax; }
            set { BusinessObject.Fax = StringUtility.FormatPhoneNumber(value); }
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

        public string AbnBranch
        {
            // A branch of 0 shows as blank. Any other number is zero-padded to at least three
            // digits, so 7 reads "007" and 123 reads "123".
            get { return BusinessObject.AbnBranch == 0 ? "" : BusinessObject.AbnBranch.ToString().PadLeft(3,'0'); }
            set
            {
                int abnBranch;
                // Text that doesn't parse as an integer, including an empty string or null, stores
                // 0, which the getter shows as blank again.
                var intParsed = int.TryParse(value, out abnBranch);
                BusinessObject.AbnBranch = intParsed ? abnBranch : 0;
            }
        }

        public string AuthorizedSignatory
        {
            get { return BusinessObject.AuthorizedSignatory; }
            set { BusinessObject.AuthorizedSignatory = StringUtility.RemoveExtraSpaces(value); }
        }
    }
}
