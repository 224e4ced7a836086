/*
 * One postal address of a card; AddressIndex gives its position among the card's addresses.
 */
namespace VALNEVIK.Huxley.API.ValueObjects
{
    public interface ICardAddress
    {
        int AddressIndex { get; set; }
        string Street { get; set; }
        string City { get; set; }
        string State { get; set; }
        string PostalCode { get; set; }
        string Country { get; set; }
    }
}
