/*
 * Holds a UID, a card count and the ForAG flag for a trigger.
 */
using System;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    public class AgMagCardholderTriggerData
    {
        public bool ForAG { get; set; }
        public int NumberOfCards { get; set; }
        public Guid UID { get; set; }
    }
}
