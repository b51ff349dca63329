/*
 * WeeklyProgram repository that adds a fetch of one program by UID and the program UIDs used by
 * cardholders in a controller.
 */
using System;
using System.Collections.Generic;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories
{
    public interface IWeeklyProgramRepository : IRepository<WeeklyProgram>, IDisposable
    {
        WeeklyProgram GetWeeklyProgram(Guid WeeklyProgramUID);
        IEnumerable<Guid> GetWeeklyProgramsForCardholdersInController(Guid controllerUID);
    }
}
