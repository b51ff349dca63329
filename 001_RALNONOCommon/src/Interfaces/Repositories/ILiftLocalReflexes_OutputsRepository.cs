// Repository of LiftLocalReflexes_Outputs entities, as IRepositoryFactory hands it out.
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories
{
    public interface ILiftLocalReflexes_OutputsRepository : IRepository<LiftLocalReflexes_Outputs>
    {
    }
}
