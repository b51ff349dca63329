/*
 * Exposes the RepositoryBase operations for Profiles_AccessGroups rows and adds nothing of its
 * own.
 */
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class Profiles_AccessGroupsRepository : RepositoryBase<Profiles_AccessGroups>, IProfiles_AccessGroupsRepository
    {
    }
}
