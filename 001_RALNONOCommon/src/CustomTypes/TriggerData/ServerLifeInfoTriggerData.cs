/*
 * Carries a server life info value and a forced-check flag.
 */
using RALNONO.Common.Collective.Enums;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    public class ServerLifeInfoTriggerData
    {
        public ServerLifeInfoType Info { get; set; }

        public bool ForcedChecked { get; set; }
    }
}
