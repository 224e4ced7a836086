// Part of the company file server stand-in (stands in for the server that holds company files).
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Services.Entities;
using VALNEVIK.StandIns.CompanyFileServer.Entities;

namespace VALNEVIK.StandIns.CompanyFileServer.Services
{
    public class CardService : ICardService
    {
        private readonly CompanyFileServer _server;

        public CardService(CompanyFileServer server)
        {
            _server = server;
        }

        public ICard GetItemById(int id)
        {
            // Every card keeps its address slots on the server, so the first one is there to fill.
            var card = (Card)CompanyFileJson.Copy(_server.Card(id));
            if (card?.Addresses.Count == 0)
            {
                card.Addresses.Add(new CardAddress { AddressIndex = 1 });
            }
            return card;
        }

        public void UpdateItem(ICard item)
        {
            var card = (Card)CompanyFileJson.Copy(item);
            if (card.IsNew)
            {
                card.Id = CompanyFileServer.NextId(_server.File.Cards);
            }
            _server.File.Cards.RemoveAll(c => c.Id == card.Id);
            _server.File.Cards.Add(card);
            _server.Save();
            item.Id = card.Id;
        }
    }
}
