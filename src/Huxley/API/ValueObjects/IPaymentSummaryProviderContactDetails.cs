/*
 * Contact details of the payment summary provider, with its own AbnOrWpn and FileReference. Unlike
 * the company, which splits contact and address into two types, the provider keeps both in this
 * one type.
 */
namespace VALNEVIK.Huxley.API.ValueObjects
{
    public interface IPaymentSummaryProviderContactDetails
    {
        string Name { get; set; }
        string Phone { get; set; }
        string Fax { get; set; }
        string Email { get; set; }
        string AbnOrWpn { get; set; }
        string FileReference { get; set; }
        string Address1 { get; set; }
        string Address2 { get; set; }
        string City { get; set; }
        string State { get; set; }
        string PostCode { get; set; }
        string Country { get; set; }
    }
}
