/*
 * Reads and saves cards by id through IService, adding no members.
 */
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.API.Services.Entities
{
    public interface ICardService : IService<ICard>
    {
    }
}
