using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class Controllers_AccessWeeklyProgramsRepository : RepositoryBase<Controllers_AccessWeeklyPrograms>, IControllers_AccessWeeklyProgramsRepository
    {
    }
}
