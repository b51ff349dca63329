/*
 * Exposes the RepositoryBase operations for Controllers_Holidays rows, adding nothing.
 */
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class Controllers_HolidayRepository : RepositoryBase<Controllers_Holidays>, IControllers_HolidayRepository
    {
    }
}
