/*
 * Stores controller to event weekly program links and returns a program's number on a given
 * controller.
 */
using System;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories {
    public interface IControllers_EventWeeklyProgramsRepository : IRepository<Controllers_EventWeeklyPrograms>
    {
        int GetEventWeeklyProgramNumber(Guid weeklyProgramUID, Guid controllerUID);
    }
}
