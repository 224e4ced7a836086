// Part of the company file server stand-in (stands in for the server that holds company files).
using VALNEVIK.Huxley.API.ValueObjects;

namespace VALNEVIK.StandIns.CompanyFileServer.Entities
{
    public class CompanyDetails : IPaymentSummaryCompanyDetails
    {
        public string CompanyName { get; set; }
        public string TradingName { get; set; }
        public string StreetAddress1 { get; set; }
        public string StreetAddress2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Postcode { get; set; }
        public string Country { get; set; }
    }
}
