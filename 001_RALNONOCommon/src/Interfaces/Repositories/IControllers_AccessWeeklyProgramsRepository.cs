/*
 * Stores controller to access weekly program links and returns a program's number on a given
 * controller.
 */
using System;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories {
    public interface IControllers_AccessWeeklyProgramsRepository  : IRepository<Controllers_AccessWeeklyPrograms>{
        int GetAccessWeeklyProgramNumber(Guid weeklyProgramUID, Guid controllerUID);
    }
}
