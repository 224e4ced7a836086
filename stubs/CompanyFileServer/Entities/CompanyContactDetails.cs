// Part of the company file server stand-in (stands in for the server that holds company files).
using VALNEVIK.Huxley.API.ValueObjects;

namespace VALNEVIK.StandIns.CompanyFileServer.Entities
{
    public class CompanyContactDetails : IPaymentSummaryCompanyContactDetails
    {
        public string Name { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string AbnOrWpn { get; set; }
        public int AbnBranch { get; set; }
        public string AuthorizedSignatory { get; set; }
    }
}
