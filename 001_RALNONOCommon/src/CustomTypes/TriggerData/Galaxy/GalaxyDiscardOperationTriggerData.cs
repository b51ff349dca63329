/*
 * Holds zone identifiers copied from the caller's list with ToList, so later edits to that list
 * are not seen. The protected constructor leaves the list null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALNONO.Common.CustomTypes.TriggerData.Galaxy
{
    public class GalaxyDiscardOperationTriggerData
    {
        public GalaxyDiscardOperationTriggerData(IList<Guid> zoneUIDs)
        {
            ZoneUIDs = zoneUIDs.ToList();
        }

        protected GalaxyDiscardOperationTriggerData()
        {
        }

        public List<Guid> ZoneUIDs { get; set; }
    }
}
