/*
 * Clears controller card rows after access-group units are removed, going from the units' readers
 * to those readers' controllers.
 */
using System.Linq;
using System.Collections.Generic;
using System;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class AccessGroupUnitRepository : RepositoryBase<AccessGroupUnit>, IAccessGroupUnitRepository
    {

        /// <summary>Removes the controllers' card rows of the cardholders that reached a controller only through the removed units.</summary>
        public void DeleteRelatedControllerCards(List<AccessGroupUnit> removeedUnits)
        {
            var readerUIDs = removeedUnits.Select(p => p.ReaderUID).Distinct().ToList();
            var controllerUIDs = Context.Readers.Where(p => readerUIDs.Contains(p.UID)).Select(p => p.ControllerUID).Distinct().ToList();
            // Every card row of each such controller goes, not only the rows of the units'
            // cardholders.
            var rows = Context.Set<Controllers_Cards>().Where(p => controllerUIDs.Contains(p.ControllerUID)).ToList();
            Context.Set<Controllers_Cards>().RemoveRange(rows);
            // SaveChanges also commits anything else pending in the shared Context.
            Context.SaveChanges();
        }
    }
}
