/*
 * Carries an alarm zone action, the target zone's UID, and a period given as separate minutes and
 * seconds.
 */
using RALNONO.Common.Collective.Enums;
using System;
namespace RALNONO.Common.Messages
{
    public class ArmDisarmMessage
    {
        public AlarmZoneEnums.AlarmZoneActionType AlarmZoneType { get; set; }
        public Guid AlarmZoneUID { get; set; }

        public short PeriodMinutes { get; set; }
        public short PeriodSeconds { get; set; }
    }
}
