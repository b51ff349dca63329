/*
 * Bit flags of an operation's results, one bit per member from 1 to 512, so several outcomes
 * combine in one value; no member is 0.
 */
using System;

namespace RALNONO.Common.Entities
{
    [Flags]
    public enum Results
    {
        Success = 1,
        Fail = 2,
        OutOfMemory=4,
        NotLoaded=8,
        UnitsConflict=16,
        WeeklyProgramFail = 32,
        AddedToController = 64,
        NotInControllerMemory = 128,
        DailyProgramFail =256,
        NotDeploy = 512,

    }
}
