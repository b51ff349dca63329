/*
 * Gives Profiles_SecurityGroups rows the generic query, save and audit of RepositoryBase, and adds
 * no members of its own.
 */
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class Profiles_SecurityGroupsRepository : RepositoryBase<Profiles_SecurityGroups>, IProfiles_SecurityGroupsRepository
    {
    }
}
