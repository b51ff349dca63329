/*
 * Bundles an AlarmState with display text (zone name, input or alarm name, instructions and color)
 * into one data-contract object that can be serialized as a unit.
 */
using System;
using System.Runtime.Serialization;
using RALNONO.Common.Entities;

namespace RALNONO.Common.ExtentedEntities
{
    [DataContract]
    public class FullAlarmInfo
    {

        public FullAlarmInfo(AlarmState alarmState, string instructions = "", string alarmZoneName = "",
                             string inputOrAlarmName = "" , string inputAlarmColor = "")
        {
            AlarmState = alarmState;
            AlarmZoneName = alarmZoneName;
            InputOrAlarmName = inputOrAlarmName;
            Instructions = instructions;
            // Uid mirrors the alarm state's UID, so alarmState must not be null; InputUID is not
            // set by this constructor and must be assigned separately.
            Uid = alarmState.UID;
            InputAlarmColor = inputAlarmColor;
        }

        [DataMember]
        public AlarmState AlarmState { get; set; }
        [DataMember]
        public string AlarmZoneName { get; set; }
        [DataMember]
        public string InputOrAlarmName { get; set; }
        [DataMember]
        public string Instructions { get; set; }

        [DataMember]
        public Guid InputUID { get; set; }

        [DataMember]
        public string InputAlarmColor { get; set; }

        [DataMember]
        public Guid Uid { get; set; }
    }
}
