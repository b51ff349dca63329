/*
 * Carries the identifier of one manual event.
 */
using System;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    public class ManualEventTriggerData
    {
        public Guid ManualEventUID { get; set; }
    }
}
