// Repository of LocalReflexes_Outputs entities, as IRepositoryFactory hands it out.
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories
{
    public interface IReflexOutputsRepository : IRepository<LocalReflexes_Outputs>
    {
    }
}
