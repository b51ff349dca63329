// Repository of Profiles_SecurityGroups entities, as IRepositoryFactory hands it out.
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories
{
    public interface IProfiles_SecurityGroupsRepository : IRepository<Profiles_SecurityGroups>
    {
    }
}
