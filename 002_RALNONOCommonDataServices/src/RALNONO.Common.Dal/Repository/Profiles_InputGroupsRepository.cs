/*
 * Exposes the RepositoryBase operations for Profiles_InputGroups rows, adding nothing.
 */
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class Profiles_InputGroupsRepository : RepositoryBase<Profiles_InputGroups>, IProfiles_InputGroupsRepository
    {
    }
}
