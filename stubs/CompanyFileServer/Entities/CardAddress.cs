// Part of the company file server stand-in (stands in for the server that holds company files).
using VALNEVIK.Huxley.API.ValueObjects;

namespace VALNEVIK.StandIns.CompanyFileServer.Entities
{
    public class CardAddress : ICardAddress
    {
        public int AddressIndex { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
    }
}
