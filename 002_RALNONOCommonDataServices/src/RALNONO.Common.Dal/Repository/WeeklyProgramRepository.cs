/*
 * Finds weekly programs: a single one by UID through the base Query, and the distinct personal
 * weekly programs of cardholders whose cards are in a controller's card table.
 */
using System.Linq;
using System.Collections.Generic;
using System;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class WeeklyProgramRepository : RepositoryBase<WeeklyProgram>, IWeeklyProgramRepository
    {

        public WeeklyProgram GetWeeklyProgram(Guid WeeklyProgramUID)
        {
            // Query materializes every match untracked before FirstOrDefault picks one. The result
            // is null when the UID is unknown.
            return Query(p => p.UID == WeeklyProgramUID).FirstOrDefault();
        }

        /// <summary>Personal weekly programs of the cardholders that have cards in the controller.</summary>
        public IEnumerable<Guid> GetWeeklyProgramsForCardholdersInController(Guid controllerUID)
        {
            // Follows Controllers_Cards to Cards to Cardholders and skips cardholders without a
            // personal program. Distinct keeps each program once, however many cards lead to it.
            return (from cc in Context.Set<Controllers_Cards>()
                    where cc.ControllerUID == controllerUID
                    join card in Context.Cards on cc.CardUID equals card.UID
                    join ch in Context.Cardholders on card.CardholderUID equals ch.UID
                    where ch.PersonalWeeklyProgramUID != null
                    select ch.PersonalWeeklyProgramUID.Value).Distinct().ToList();
        }
    }
}
