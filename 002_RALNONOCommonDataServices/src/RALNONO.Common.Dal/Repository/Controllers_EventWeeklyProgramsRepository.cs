using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class Controllers_EventWeeklyProgramsRepository : RepositoryBase<Controllers_EventWeeklyPrograms>, IControllers_EventWeeklyProgramsRepository
    {
    }
}
