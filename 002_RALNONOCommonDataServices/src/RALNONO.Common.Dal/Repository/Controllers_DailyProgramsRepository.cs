/*
 * Exposes the RepositoryBase operations for Controllers_DailyPrograms rows and adds nothing of its
 * own.
 */
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class Controllers_DailyProgramsRepository : RepositoryBase<Controllers_DailyPrograms>, IControllers_DailyProgramsRepository
    {
    }
}
