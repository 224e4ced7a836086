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

        public ICard GetItemById(int id) => CompanyFileJson.Copy(_server.Card(id));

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
