/*
 * Abstract IControllerValidator whose ValidateWeeklyProgram returns null for every input, without
 * reading any of its arguments.
 */
using RALNONO.Common.CollectiveService.Contract.Entities;
using RALNONO.Common.Services.Contracts;
using System.Diagnostics.Contracts;

namespace RALNONO.Common.Entities
{
    
    public abstract class ControllerValidatorContracts : IControllerValidator

    {
        #region IControllerValidator Members
        public WeeklyProgramValidationResult ValidateWeeklyProgram(WeeklyProgram weeklyProgram, Controller controller, bool isEventWeeklyProgram, bool tryAdd = false)
        {

            return null;
        }

        #endregion
    }
}
