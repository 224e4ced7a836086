// Part of the company file server stand-in (stands in for the server that holds company files).
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.ValueObjects;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.StandIns.CompanyFileServer.Entities
{
    public class Card : Entity, ICard, ICardLookup, ICardAddressLookup
    {
        public CardType CardType { get; set; }
        public string Name { get; set; }
        public string Name2 { get; set; }
        public IList<ICardAddress> Addresses { get; } = new List<ICardAddress>();

        IEnumerable<ICardAddress> ICardAddressLookup.Addresses => Addresses.ToList();
    }
}
