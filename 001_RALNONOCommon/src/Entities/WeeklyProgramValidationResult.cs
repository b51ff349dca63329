/*
 * Groups the outcome for one weekly program on one controller: the per-daily-program results, the
 * weekly program's own result, and overall Success and Result.
 */
using System.Collections.Generic;

namespace RALNONO.Common.Entities
{
    public class WeeklyProgramValidationResult
    {
        public WeeklyProgramValidationResult()
        {
            // All three members start non-null, so results can be added without checks;
            // ControllersValidator.ValidateWeeklyProgram then replaces Controller and
            // WeeklyProgram with its own values.
            DailyPrograms = new List<ValidationResult<DailyProgram>>();
            WeeklyProgram = new ValidationResult<WeeklyProgram>();
            Controller = new Controller();
        }

        public Controller Controller { get; set; }

        public List<ValidationResult<DailyProgram>> DailyPrograms
        {
            get;
            private set;
        }

        public bool Success
        {
            get;
            set;
        }

        public Results Result
        {
            get;
            set;
        }

        public ValidationResult<WeeklyProgram> WeeklyProgram
        {
            get;
            set;
        }
    }
}
