/*
 * Daily program storage with a lookup of one program by identifier.
 */
using System;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories {
    public interface IDailyProgramRepository : IRepository<DailyProgram> {
        DailyProgram GetDailyProgram(Guid dailyProgramUID);

    }
}
