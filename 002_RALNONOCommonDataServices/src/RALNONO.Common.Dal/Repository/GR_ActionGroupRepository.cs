/*
 * Exposes the RepositoryBase operations for GR_ActionsGroup entities, adding nothing.
 */
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class GR_ActionGroupRepository : RepositoryBase<GR_ActionsGroup>, IGR_ActionGroupRepository
    {
    }
}
