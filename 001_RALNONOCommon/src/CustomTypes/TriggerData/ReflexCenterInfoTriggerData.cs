/*
 * Pairs a trigger identifier with a reflex center info type. The empty constructor leaves both at
 * defaults, with the enum at its zero value.
 */
using RALNONO.Common.Collective.Enums;
using System;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    public class ReflexCenterInfoTriggerData
    {
        public ReflexCenterInfoTriggerData()
        {
        }

        public ReflexCenterInfoTriggerData(Guid triggerUID, ReflexCenterInfoType reflexCenterInfoType)
        {
            TriggerUID = triggerUID;
            ReflexCenterInfoType = reflexCenterInfoType;
        }

        public ReflexCenterInfoType ReflexCenterInfoType { get; set; }

        public Guid TriggerUID { get; set; }
    }
}
