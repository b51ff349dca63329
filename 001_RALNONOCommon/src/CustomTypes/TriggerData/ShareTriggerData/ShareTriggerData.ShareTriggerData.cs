/*
 * Lists new, old and removed site identifiers for one identifier; all three lists stay null until
 * assigned.
 */
using System;
using System.Collections.Generic;

namespace RALNONO.Common.CustomTypes.TriggerData.ShareTriggerData
{
    public class ShareTriggerData
    {
        public List<Guid> NewSiteUIDs { get; set; }

        public List<Guid> OldSiteUIDs { get; set; }

        public List<Guid> RemovedSiteUIDs { get; set; }

        public Guid UID { get; set; }
    }
}
