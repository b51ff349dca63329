// Repository of Profiles_InputGroups entities, as IRepositoryFactory hands it out.
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories
{
    public interface IProfiles_InputGroupsRepository : IRepository<Profiles_InputGroups>
    {
    }
}
