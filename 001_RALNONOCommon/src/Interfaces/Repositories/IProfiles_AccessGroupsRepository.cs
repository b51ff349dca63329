// Repository of Profiles_AccessGroups entities, as IRepositoryFactory hands it out.
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories
{
    public interface IProfiles_AccessGroupsRepository : IRepository<Profiles_AccessGroups>
    {
    }
}
