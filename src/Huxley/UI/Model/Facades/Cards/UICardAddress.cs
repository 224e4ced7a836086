using VALNEVIK.Huxley.API.ValueObjects;
using VALNEVIK.Huxley.UI.Model.Facades.Base;

namespace VALNEVIK.Huxley.UI.Model.Facades.Cards
{
    /// <summary>
    /// An address of a card; all parts read null when the card has no address.
    /// </summary>
    public class UICardAddress : UIObject<ICardAddress>
    {
        public UICardAddress(ICardAddress cardAddress) : base(cardAddress)
        {
        }

        public string StreetName
        {
            get { return BusinessObject == null ? null : BusinessObject.Street; }
        }

        public string City
        {
            get { return BusinessObject == null ? null : BusinessObject.City; }
        }

        public string State
        {
            get { return BusinessObject == null ? null : BusinessObject.State; }
        }

        public string ZipCode
        {
            get { return BusinessObject == null ? null : BusinessObject.PostalCode; }
        }

        public string Country
        {
            get { return BusinessObject == null ? null : BusinessObject.Country; }
        }
    }
}
