// Repository of LiftNetworkReflex entities, as IRepositoryFactory hands it out.
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories
{
    public interface ILiftNetworkReflexRepository : IRepository<LiftNetworkReflex>
    {
    }
}
