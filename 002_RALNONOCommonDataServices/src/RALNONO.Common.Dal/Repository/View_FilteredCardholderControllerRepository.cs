/*
 * Reads View_FilteredCardholderController to list a controller's distinct cardholders, either all
 * of them or only those on rows that name an access group. It also builds a map from controller to
 * the distinct weekly programs found on its rows.
 */
using System.Data.Entity;
using System.Linq;
using System.Collections.Generic;
using System;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class View_FilteredCardholderControllerRepository : RepositoryBase<View_FilteredCardholderController>, IView_FilteredCardholderControllerRepository
    {

        public Guid[] GetCardholdersByController(Guid controllerUID)
        {
            return Set.Where(p => p.ControllerUID == controllerUID).Select(p => p.CardholderUID).Distinct().ToArray();
        }

        /// <summary>The cardholders that reach the controller through their own access groups.</summary>
        public Guid[] GetCardholdersByControllerForAGs(Guid controllerUID)
        {
            // Rows with a null AccessGroupUID are skipped, so a cardholder appears only if at
            // least one of its rows for this controller names an access group.
            return Set.Where(p => p.ControllerUID == controllerUID && p.AccessGroupUID != null).Select(p => p.CardholderUID).Distinct().ToArray();
        }

        /// <summary>The weekly programs each controller needs for its cardholders.</summary>
        public Dictionary<Guid, List<Guid>> GetWeeklyProgramsForControllers(IList<Guid> controllerUIDs)
        {
            var uids = controllerUIDs.ToList();
            // Distinct pairs are fetched first and grouped in memory, and a controller with no
            // weekly-program rows gets no key at all. Example: rows (C1, W1), (C1, W1), (C1, W2)
            // give C1 → [W1, W2].
            return Set.Where(p => uids.Contains(p.ControllerUID) && p.WeeklyProgramUID != null)
                .Select(p => new { p.ControllerUID, WeeklyProgramUID = p.WeeklyProgramUID.Value })
                .Distinct().ToList()
                .GroupBy(p => p.ControllerUID)
                .ToDictionary(p => p.Key, p => p.Select(q => q.WeeklyProgramUID).ToList());
        }
    }
}
