/*
 * Maps the Inputs table: each input belongs to one controller, may follow a weekly program, and
 * owns a list of alarm states. The five reader collections are the inverse ends of the five input
 * slots on API_Reader. GetLogicalStatus combines InputPhysicalState, a runtime reading with no
 * column, and StatusType, the configured normal state, into a logical status. LogicalStatus and
 * IsUnderAlarm are also not persisted.
 */
using RALNONO.Server.API.Interface.Entities.Enums;
using RALNONO.Server.API.Interface.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RALNONO.Server.API.Interface.Entities.Enums.LogEvents;

namespace RALNONO.Server.API.Interface.Dto
{
    //This Class mirrors Input database table
    [Table("Inputs")]
    public class API_Input
    {
        /// <summary>
        /// Starts AlarmStates as an empty list, so items can be added to a new input without a null
        /// check.
        /// </summary>
        public API_Input()
        {
            AlarmStates = new List<API_AlarmState>();

        }
        [Key]
        public Guid UID { get; set; }
        public int Number { get; set; }

        [Required, StringLength(100)]
        public string Name { get; set; }

        public string Descriprion { get; set; }

        public Guid? WeeklyProgramUID { get; set; }
        [ForeignKey("WeeklyProgramUID")]
        public virtual API_WeeklyProgram WeeklyProgram { get; set; }
        /// <summary>
        /// DelayType and DelayTime are both nullable, so an input can have no delay configured.
        /// </summary>
        public API_InputDelayType? DelayType { get; set; }
        public int? DelayTime { get; set; }
        public API_DigitalInputType InputType { get; set; }
        public API_InputNormalStatus StatusType { get; set; }
        public Guid ControllerUID { get; set; }
        [ForeignKey("ControllerUID")]
        public virtual API_Controller Controller { get; set; }
        public Guid? CameraUID { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime? LastEventDate { get; set; }
        public API_LogEventTypeAlarm? LastEventType { get; set; }
        public API_AlarmStatus? LatestAction { get; set; }
        public Guid? InputGroupUID { get; set; }
        public byte AlarmPriority { get; set; }
        public bool IsArm { get; set; }
        public bool IsBypassed { get; set; }
        public string Instructions { get; set; }
        public bool IsGalaxy { get; set; }
        public byte Omitted { get; set; }

        /// <summary>
        /// Has no column, and GetLogicalStatus does not assign it; it holds only what calling code
        /// sets.
        /// </summary>
        [NotMapped]
        public API_InputLogicalStatus LogicalStatus { get; set; }
        [NotMapped]
        public bool IsUnderAlarm { get; set; }
        public virtual ICollection<API_AlarmState> AlarmStates { get; set; }
        /// <summary>
        /// Maps the physical state and normal state to a logical state. For example, Closed with
        /// NormallyClosed gives Off, Closed with NormallyOpen gives On, and Unknown with
        /// NormallyClosed gives On. LineShort and LineCut are returned whatever StatusType is.
        /// </summary>
        public API_InputLogicalStatus GetLogicalStatus()
        {
            //cases in which Logical Status == off
            if (((InputPhysicalState == API_DigitalInputStatus.Unknown && StatusType == API_InputNormalStatus.UnknownState) ||
                    (InputPhysicalState == API_DigitalInputStatus.Closed && StatusType == API_InputNormalStatus.NormallyClosed)))

                return API_InputLogicalStatus.Off;
            //cases in which Logical Status = On
            else if ((InputPhysicalState == API_DigitalInputStatus.Unknown && StatusType == API_InputNormalStatus.NormallyClosed) ||
                     (InputPhysicalState == API_DigitalInputStatus.Closed && StatusType == API_InputNormalStatus.NormallyOpen))

                return API_InputLogicalStatus.On;
            //cases in which Logical Status = Line short
            else if (InputPhysicalState == API_DigitalInputStatus.LineShort)
                return API_InputLogicalStatus.LineShort;
            //cases in which Logical Status = Line cut
            else if (InputPhysicalState == API_DigitalInputStatus.LineCut)
                return API_InputLogicalStatus.LineCut;

            // Reached for any pair not matched above; for example, Closed with UnknownState falls
            // through to here.
            return API_InputLogicalStatus.Unknown;
        }

        /// <summary>
        /// Not persisted. If it is not set before GetLogicalStatus is called, the enum's default
        /// value is used.
        /// </summary>
        [NotMapped]
        public API_DigitalInputStatus InputPhysicalState { get; set; }

        [StringLength(200)]
        public string ApiKey { get; set; }

        /// <summary>
        /// Each collection is paired with one API_Reader input navigation through the matching
        /// InverseProperty name there; the trailing comment names that reader property.
        /// </summary>
        public virtual ICollection<API_Reader> Readers { get; set; }    //DoorAlarmInput
        public virtual ICollection<API_Reader> Readers1 { get; set; }   //DoorCtrlInput1
        public virtual ICollection<API_Reader> Readers2 { get; set; }   //DoorCtrlInput2
        public virtual ICollection<API_Reader> Readers3 { get; set; }   //DoorRmtInput
        public virtual ICollection<API_Reader> Readers4 { get; set; }   //MotorizedReaderInput
    }
}
