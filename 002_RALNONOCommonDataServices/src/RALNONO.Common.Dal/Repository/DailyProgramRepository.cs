/*
 * Looks up a single daily program by its UID.
 */
using System.Linq;
using System.Collections.Generic;
using System;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class DailyProgramRepository : RepositoryBase<DailyProgram>, IDailyProgramRepository
    {

        /// <summary>
        /// Reads through the base Query and returns null when no program has that UID.
        /// </summary>
        public DailyProgram GetDailyProgram(Guid dailyProgramUID)
        {
            return Query(p => p.UID == dailyProgramUID).FirstOrDefault();
        }
    }
}
