/*
 * Carries a single freeze state value.
 */
using RALNONO.Common.Collective.Enums;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    public class RequestFreezeContextTriggerData
    {
        public FreezeState Freeze { get; set; }
    }
}
