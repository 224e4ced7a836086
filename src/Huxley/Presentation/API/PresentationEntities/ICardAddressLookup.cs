/*
 * A cached lookup row listing a card's addresses, keyed by the card's Id.
 */
using System.Collections.Generic;
using VALNEVIK.Huxley.API.ValueObjects;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    public interface ICardAddressLookup : ILookupKey
    {
        IEnumerable<ICardAddress> Addresses { get; }
    }
}
