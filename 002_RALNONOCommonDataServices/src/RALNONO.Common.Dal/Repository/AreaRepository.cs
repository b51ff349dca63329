/*
 * Finds the networks that a cardholder's move into an area involves. It goes through the
 * controllers of the readers that border the target area and the cardholder's current one.
 */
using RALNONO.Common.Data;
using System.Linq;
using System.Collections.Generic;
using System;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class AreaRepository : RepositoryBase<Area>, IAreaRepository
    {

        /// <summary>
        /// The networks of the area's readers, and those of the readers of the area the cardholder
        /// is in now, flagged as the next area's.
        /// </summary>
        public IEnumerable<NetworkWithPriority> GetNetworksForAreaAndCardholder(Guid cardholderUID, Guid areaUID)
        {
            // Null when the cardholder has no current area; then only the target area's networks
            // return.
            var currentAreaUID = Context.Cardholders.Where(p => p.UID == cardholderUID).Select(p => p.InsideAreaUID).FirstOrDefault();
            // A reader counts when the area is on either side of it; its controller supplies the
            // network, and Distinct merges shared networks.
            var networksOf = new Func<Guid?, List<Guid>>(uid => (from r in Context.Readers
                                                                 where r.InAreaUID == uid || r.OutAreaUID == uid
                                                                 join c in Context.Controllers on r.ControllerUID equals c.UID
                                                                 select c.NetworkUID).Distinct().ToList());
            var result = networksOf(areaUID).Select(p => new NetworkWithPriority { UID = p, ForNextArea = true }).ToList();
            if (currentAreaUID != null)
            {
                // Networks already flagged for the next area aren't repeated. Example: target
                // readers on N1 and N2 and current ones on N2 and N3 give N1 and N2 true, N3
                // false.
                result.AddRange(networksOf(currentAreaUID).Where(p => result.All(r => r.UID != p)).Select(p => new NetworkWithPriority { UID = p, ForNextArea = false }));
            }

            return result;
        }
    }
}
