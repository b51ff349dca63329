// Repository of GR_ActionsGroup entities, as IRepositoryFactory hands it out.
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories
{
    public interface IGR_ActionGroupRepository : IRepository<GR_ActionsGroup>
    {
    }
}
