/*
 * Maps an alarm zone onto the InputGroups table, so the class name and the table name differ. It
 * carries arming flags, fields describing a manual action with its duration and user, and
 * pre-alarm settings. An optional weekly program is loaded through the WeeklyProgram navigation.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RALNONO.Server.API.Interface.Entities.Enums;

namespace RALNONO.Server.API.Interface.Dto
{
    [Table("InputGroups")]
    public class API_AlarmZone
    {
        public API_AlarmStatus? AlarmStatus { get; set; }

        public string Description { get; set; }
        public byte GalaxyAlarmState { get; set; }

        public Guid? GalaxyControllerUID { get; set; }
        public int? GalaxyGroupNum { get; set; }

        public byte GalaxyState { get; set; }

        public bool IsGalaxy { get; set; }

        public bool IsRealTimeStatusArm { get; set; }

        public bool IsWPStatusArm { get; set; }

        [Column(TypeName = "datetime")]
        public DateTime? LastAlarmActionDate { get; set; }

        /// <summary>
        /// Unlike LastAlarmActionDate, this property has no datetime column type, so it takes the
        /// provider's default date column type.
        /// </summary>
        public DateTime LastOperationDateTime { get; set; }

        public short? ManualActionDurationMinutes { get; set; }

        public short? ManualActionDurationSeconds { get; set; }

        public byte ManualActionType { get; set; }

        public Guid? ManualActionUserUID { get; set; }

        /// <summary>
        /// Name is limited to 50 characters, shorter than the 300 allowed for access group names.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string Name { get; set; }

        public byte PreAlarmDelay { get; set; }
        public Guid? PreAlarmProcessUID { get; set; }

        [Key] public Guid UID { get; set; }

        public bool? WasPastConstantArm { get; set; }

        public bool? WasWPArmWhenManualDefined { get; set; }

        public Guid? WeeklyProgramUID { get; set; }

        /// <summary>
        ///     Foreign Key of <see cref="WeeklyProgramUID" />
        /// </summary>
        [ForeignKey("WeeklyProgramUID")]
        public virtual API_WeeklyProgram WeeklyProgram { get; set; }
    }
}
