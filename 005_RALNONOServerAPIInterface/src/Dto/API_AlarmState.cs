/*
 * Maps one alarm record from the AlarmStates table, tied to a controller and, when InputUID is
 * set, to an input reached through the Input navigation. Its nullable dates track when the alarm
 * started, ended and was acknowledged.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RALNONO.Server.API.Interface.Entities.Enums;

namespace RALNONO.Server.API.Interface.Dto
{
    [Table("AlarmStates")]
    public class API_AlarmState
    {
        [Key] public Guid UID { get; set; }

        public Guid ControllerUID { get; set; }
        public Guid? InputUID { get; set; }

        public bool IsAcknowledged { get; set; }
        public bool IsInputAlarm { get; set; }

        public API_AlarmTypes AlarmType { get; set; }

        public byte? TechnicalAlarmType { get; set; }

        [Column(TypeName = "datetime")]
        public DateTime? StartAlarmDate { get; set; }

        [Column(TypeName = "datetime")]
        public DateTime? EndAlarmDate { get; set; }

        [Column(TypeName = "datetime")]
        public DateTime? AcknowledgedDate { get; set; }

        public Guid? AcknowledgedUserUID { get; set; }

        public bool IsPastEvent { get; set; }

        public bool IsDelayed { get; set; }

        /// <summary>
        /// InverseProperty pairs this navigation with the collection named AlarmStates on
        /// API_Input, so both ends describe one relationship.
        /// </summary>
        [InverseProperty("AlarmStates")]
        public virtual API_Input Input { get; set; }
    }
}
