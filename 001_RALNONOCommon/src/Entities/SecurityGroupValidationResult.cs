/*
 * Gathers per-unit AccessGroupUnit results, a list of weekly program results, a controller list,
 * and overall Success and Result values.
 */
using System.Collections.Generic;
using System.ComponentModel.Design;
using RALNONO.Common.CollectiveService.Contract.Entities;
using RALNONO.Common.CollectiveService.Contract.Communication;

namespace RALNONO.Common.Entities
{
    public class SecurityGroupValidationResult
    {
        public SecurityGroupValidationResult()
        {
            // Both lists start empty, while Controllers stays null until assigned.
            WeeklyProgramsValidationResult = new List<WeeklyProgramValidationResult>();
            AccessGroupUnit = new List<ValidationResult<AccessGroupUnit>>();
        }

        public List<ValidationResult<AccessGroupUnit>> AccessGroupUnit
        {
            get;
            // The private setter keeps the list instance fixed; callers add entries to it instead
            // of replacing it.
            private set;
        }

        public List<Controller> Controllers { get; set; }
        public bool Success { get; set; }
        public List<WeeklyProgramValidationResult> WeeklyProgramsValidationResult { get; set; }

        public Results Result { get; set; }
    }
}
