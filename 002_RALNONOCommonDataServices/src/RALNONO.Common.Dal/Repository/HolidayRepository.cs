/*
 * Adds to the RepositoryBase operations for Holiday a method that lists every holiday.
 */
using System.Linq;
using System.Collections.Generic;
using System;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class HolidayRepository : RepositoryBase<Holiday>, IHolidayRepository
    {

        public List<Holiday> GetAllHolidays()
        {
            // The always-true filter makes Query return every stored holiday.
            return Query(p => true).ToList();
        }
    }
}
