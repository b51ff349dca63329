/*
 * Wraps a single event-type value. The protected constructor leaves that value at the enum's
 * default and is reachable only from derived types.
 */
using static RALNONO.Common.Collective.Enums.BioEnums;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    public class BioEventTriggerData
    {
        protected BioEventTriggerData()
        {
        }

        public BioEventTriggerData(BioEventType eventType)
        {
            EventType = eventType;
        }

        public BioEventType EventType { get; set; }
    }
}
