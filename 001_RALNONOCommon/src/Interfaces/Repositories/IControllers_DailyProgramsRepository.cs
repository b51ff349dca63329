// Repository of Controllers_DailyPrograms entities, as IRepositoryFactory hands it out.
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories
{
    public interface IControllers_DailyProgramsRepository : IRepository<Controllers_DailyPrograms>
    {
    }
}
