/*
 * Bundles weekly programs, daily programs, holidays and the holiday identifiers marked for
 * deletion. All four lists stay null until assigned.
 */
using System;
using System.Collections.Generic;
using RALNONO.Common.Entities;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    public class WeeklyProgramGrCacheTriggerData
    {
        public List<WeeklyProgram> WeeklyPrograms { get; set; }
        public List<DailyProgram> DailyPrograms { get; set; }
        public List<Holiday> Holidays { get; set; }
        public List<Guid> HolidayUidsToDelete { get; set; }
    }
}
