// Part of the company file server stand-in (stands in for the server that holds company files).
using Newtonsoft.Json;
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.StandIns.CompanyFileServer.Entities
{
    public abstract class Entity : IEntity
    {
        [JsonProperty(Order = -3)]
        public int Id { get; set; }

        [JsonIgnore]
        public bool IsNew => Id == 0;
    }
}
