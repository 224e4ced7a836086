using System.Linq;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.UI.Model.Facades.Base;

namespace VALNEVIK.Huxley.UI.Model.Facades.Cards
{
    public class UICard : UIEntity<ICard>
    {
        private UICardAddress _address;

        public UICard(ICard card) : base(card)
        {
        }

        /// <summary>
        /// The name as a payee is addressed: first name, then last (or company) name.
        /// </summary>
        public string PayeeCardName
        {
            get { return string.Format("{0} {1}", BusinessObject.Name2, BusinessObject.Name).Trim(); }
        }

        /// <summary>
        /// The card's first address.
        /// </summary>
        public UICardAddress Address
        {
            get
            {
                return _address ?? (_address = new UICardAddress(
                    BusinessObject.Addresses == null ? null : BusinessObject.Addresses.OrderBy(a => a.AddressIndex).FirstOrDefault()));
            }
        }
    }
}
