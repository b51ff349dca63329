// Repository of processes (action groups, GR_ActionsGroup), as IRepositoryFactory hands it out.
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories
{
    public interface IProcessRepository : IRepository<GR_ActionsGroup>
    {
    }
}
