using System.Collections.Generic;
using VALNEVIK.Huxley.API.ValueObjects;

namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// A card (contact). Name is the last or company name, Name2 the first name.
    /// </summary>
    public interface ICard : IEntity
    {
        string Name { get; set; }
        string Name2 { get; set; }
        IList<ICardAddress> Addresses { get; }
    }
}
