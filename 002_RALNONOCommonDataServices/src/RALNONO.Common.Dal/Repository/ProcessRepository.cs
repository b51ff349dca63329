/*
 * Exposes the RepositoryBase operations for GR_ActionsGroup entities, adding nothing.
 */
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class ProcessRepository : RepositoryBase<GR_ActionsGroup>, IProcessRepository
    {
    }
}
