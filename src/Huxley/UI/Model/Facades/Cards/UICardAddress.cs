/*
 * Exposes the parts of one card address for binding, under the facade's own property names. Every
 * getter returns null when the wrapped address is null, which is what the card facade passes when
 * the card has no address.
 */
using VALNEVIK.Huxley.API.ValueObjects;
using VALNEVIK.Huxley.UI.Model.Facades.Base;

namespace VALNEVIK.Huxley.UI.Model.Facades.Cards
{
    /// <summary>
    /// An address of a card; all parts read null when the card has no address.
    /// </summary>
    public class UICardAddress : UIObject<ICardAddress>
    {
        /// <summary>
        /// The base constructor snapshots the address's plain values. For a null address there is
        /// no snapshot, so changed values never make this facade dirty.
        /// </summary>
        public UICardAddress(ICardAddress cardAddress) : base(cardAddress)
        {
        }

        public string StreetName
        {
            get { return BusinessObject == null ? null : BusinessObject.Street; }
            set { BusinessObject.Street = value; }
        }

        public string City
        {
            get { return BusinessObject == null ? null : BusinessObject.City; }
            set { BusinessObject.City = value; }
        }

        public string State
        {
            get { return BusinessObject == null ? null : BusinessObject.State; }
            set { BusinessObject.State = value; }
        }

        public string ZipCode
        {
            // ZipCode maps to PostalCode, and StreetName maps to Street. Rules and validation
            // results are keyed by these facade names, not the entity's.
            get { return BusinessObject == null ? null : BusinessObject.PostalCode; }
            set { BusinessObject.PostalCode = value; }
        }

        public string Country
        {
            get { return BusinessObject == null ? null : BusinessObject.Country; }
            set { BusinessObject.Country = value; }
        }
    }
}
