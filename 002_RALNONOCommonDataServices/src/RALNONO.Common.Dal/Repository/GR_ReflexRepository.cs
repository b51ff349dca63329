using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class GR_ReflexRepository : RepositoryBase<GR_Reflex>, IGR_ReflexRepository
    {
    }
}
