/*
 * A cached lookup row giving a card's two name fields.
 */
namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    public interface ICardLookup : ILookupKey
    {
        string Name { get; }
        string Name2 { get; }
    }
}
