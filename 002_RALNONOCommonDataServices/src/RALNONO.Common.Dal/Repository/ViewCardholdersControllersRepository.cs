/*
 * Looks up rows of View_Cardholders_Controllers: rows for given cardholder and controller pairs, a
 * sorted page of cardholders, and the cardholders of one controller.
 */
using System.Data.Entity;
using System.Linq;
using System.Collections.Generic;
using System;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class ViewCardholdersControllersRepository : RepositoryBase<View_Cardholders_Controllers>, IViewCardholdersControllersRepository
    {

        public View_Cardholders_Controllers[] GetViewForCardholders(Guid[] cardholdersUids, Guid[] controllersUids)
        {
            // A row must match both arrays, so an empty array on either side returns nothing.
            return Set.AsNoTracking().Where(p => cardholdersUids.Contains(p.CardholderUID) && controllersUids.Contains(p.ControllerUID)).ToArray();
        }

        /// <summary>One page (skip, take) of the given cardholders that reach a controller.</summary>
        public IEnumerable<Guid> WhereIn(IEnumerable<Guid> uids, int skip, int take)
        {
            var list = uids.ToList();
            // Entity Framework needs an OrderBy before Skip, and sorting by UID keeps pages stable
            // between calls. Example: 25 matching cardholders with skip 20 and take 10 give the
            // last 5.
            return Set.Where(p => list.Contains(p.CardholderUID)).Select(p => p.CardholderUID).Distinct().OrderBy(p => p).Skip(skip).Take(take).ToList();
        }

        public Guid[] GetCardholdersByController(Guid controllerUID)
        {
            // Returns distinct UIDs in no particular order.
            return Set.Where(p => p.ControllerUID == controllerUID).Select(p => p.CardholderUID).Distinct().ToArray();
        }
    }
}
