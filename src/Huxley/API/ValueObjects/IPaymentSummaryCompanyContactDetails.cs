/*
 * The reporting company's contact person and identification for payment summaries; AbnBranch is a
 * number while AbnOrWpn is text.
 */
namespace VALNEVIK.Huxley.API.ValueObjects
{
    public interface IPaymentSummaryCompanyContactDetails
    {
        string Name { get; set; }
        string Phone { get; set; }
        string Fax { get; set; }
        string Email { get; set; }
        string AbnOrWpn { get; set; }
        int AbnBranch { get; set; }
        string AuthorizedSignatory { get; set; }
    }
}
