/*
 * Finds where a weekly program is kept in a given controller.
 */
using System.Linq;
using System.Collections.Generic;
using System;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class Controllers_AccessWeeklyProgramsRepository : RepositoryBase<Controllers_AccessWeeklyPrograms>, IControllers_AccessWeeklyProgramsRepository
    {

        /// <summary>
        /// Returns MemoryLoacation of the first row matching both the program and the controller,
        /// or -1 when the program is not stored in that controller.
        /// </summary>
        public int GetAccessWeeklyProgramNumber(Guid weeklyProgramUID, Guid controllerUID)
        {
            var row = Set.FirstOrDefault(p => p.WeeklyProgramUID == weeklyProgramUID && p.ControllerUID == controllerUID);
            return row == null ? -1 : row.MemoryLoacation;
        }
    }
}
