/*
 * Exposes the RepositoryBase operations for LiftNetworkReflex entities, adding nothing.
 */
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class LiftNetworkReflexRepository : RepositoryBase<LiftNetworkReflex>, ILiftNetworkReflexRepository
    {
    }
}
