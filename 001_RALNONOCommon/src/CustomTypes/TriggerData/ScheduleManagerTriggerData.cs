/*
 * Pairs a schedule manager operation with a sequence of entity identifiers; the sequence stays
 * null until assigned.
 */
using RALNONO.Common.Enums;
using System;
using System.Collections.Generic;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    public class ScheduleManagerTriggerData
    {
        public ScheduleManagerOperation Operation { get; set; }
        public IEnumerable<Guid> EntityUids { get; set; }
    }
}
