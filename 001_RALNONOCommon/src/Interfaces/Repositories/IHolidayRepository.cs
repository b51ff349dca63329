/*
 * Holiday storage with a call returning all holidays as a list.
 */
using System.Collections.Generic;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories
{
    public interface IHolidayRepository : IRepository<Holiday>
    {
        List<Holiday> GetAllHolidays();
    }
}
