/*
 * Reports one input group's identifier, group number, alarm state and arm states, marked for
 * data-contract serialization.
 */
using System;
using System.Runtime.Serialization;
using static RALNONO.Common.Collective.Enums.GalaxyEnums;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    [DataContract]
    public class GalaxyInputGroupStateChangedTriggerData
    {
        /// <summary>
        /// Arm states precede alarm state in the parameters but are assigned after it; the order is
        /// harmless because each step sets a separate property.
        /// </summary>
        public GalaxyInputGroupStateChangedTriggerData(Guid inputGroupUID, int groupNum, GalaxyAzStates armStates,
            GalaxyGroupAlarmStates alarmState)
        {
            InputGroupUID = inputGroupUID;
            GroupNum = groupNum;
            AlarmState = alarmState;
            ArmStates = armStates;
        }

        [DataMember]
        public Guid InputGroupUID { get; set; }

        [DataMember]
        public int GroupNum { get; set; }

        [DataMember]
        public GalaxyGroupAlarmStates AlarmState { get; set; }

        [DataMember]
        public GalaxyAzStates ArmStates { get; set; }
    }
}
