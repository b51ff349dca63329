using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class Controllers_ReflexesRepository : RepositoryBase<Controllers_Reflexes>, IControllers_ReflexesRepository
    {
    }
}
