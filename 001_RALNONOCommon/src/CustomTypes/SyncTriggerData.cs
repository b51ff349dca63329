/*
 * Carries only the UID of the entity a sync trigger refers to.
 */
using System;

namespace RALNONO.Common.CustomTypes
{
    public class SyncTriggerData
    {
        public Guid UID { get; set; }
    }
}
