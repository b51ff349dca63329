// Repository of CardholdersGrid entities, as IRepositoryFactory hands it out.
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories
{
    public interface ICardholderGridRepository : IRepository<CardholdersGrid>
    {
    }
}
