/*
 * Carries a single polling status value.
 */
using RALNONO.Common.Collective.Enums;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    public class PollingStateTriggerData
    {
        public PollingStatusType State { get; set; }
    }
}
