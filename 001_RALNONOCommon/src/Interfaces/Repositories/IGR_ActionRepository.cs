// Repository of GR_Action entities, as IRepositoryFactory hands it out.
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories
{
    public interface IGR_ActionRepository : IRepository<GR_Action>
    {
    }
}
