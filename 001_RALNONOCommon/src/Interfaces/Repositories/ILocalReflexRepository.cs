// Repository of LocalReflex entities, as IRepositoryFactory hands it out.
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories
{
    public interface ILocalReflexRepository : IRepository<LocalReflex>
    {
    }
}
