/*
 * Maps the Readers table. A reader belongs to one controller and one weekly program, and can point
 * to two outputs and five input roles, each through a nullable key plus a navigation. Several
 * navigations target the same type, so each InverseProperty names the collection on API_Output or
 * API_Input it pairs with. ControllerName and NetworkName have no columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RALNONO.Server.API.Interface.Entities.Enums;

namespace RALNONO.Server.API.Interface.Dto
{
    [Table("Readers")]
    public class API_Reader
    {
        public API_Reader()
        {
        }
        [Key]
        public Guid UID { get; set; }

        [Required, StringLength(100)]
        public string Name { get; set; }

        public string Description { get; set; }

        public short Number { get; set; }

        /// <summary>
        /// Here ForeignKey sits on the key property and names the navigation. WeeklyProgram below
        /// uses the reverse form; both tie one key to one navigation.
        /// </summary>
        public API_Controller Controller { get; set; }

        [ForeignKey("Controller")]
        public Guid ControllerUID { get; set; }

        /// <summary>
        /// Output and Output2 both target API_Output, so EF cannot tell on its own which collection
        /// each belongs to. InverseProperty states it.
        /// </summary>
        [ForeignKey("Output")]
        public Guid? FirstOutputUID { get; set; }
        [InverseProperty("Readers")]
        public API_Output Output { get; set; }
        [ForeignKey("Output2")]
        public Guid? SecondOutputUID { get; set; }
        [InverseProperty("Readers2")]
        public API_Output Output2 { get; set; }

        /// <summary>
        /// ControllerName and NetworkName are not loaded from the table; they hold only what code
        /// assigns.
        /// </summary>
        [NotMapped]
        public string ControllerName { get; set; }

        [NotMapped]
        public string NetworkName { get; set; }

        [ForeignKey("WeeklyProgramUID")]
        public virtual API_WeeklyProgram WeeklyProgram { get; set; }
        /// <summary>
        /// Non-nullable, so every reader must reference a weekly program.
        /// </summary>
        public Guid WeeklyProgramUID { get; set; }
        public API_ReaderFunctionType ReaderFunctionIDs { get; set; }

        [StringLength(200)]
        public string ApiKey { get; set; }

        /// <summary>
        /// The key is nullable, so a reader may have no door alarm input. The four input slots
        /// below follow the same pattern, each paired with its own collection on API_Input.
        /// </summary>
        [InverseProperty("Readers")]
        public API_Input DoorAlarmInput { set; get; }
        [ForeignKey("DoorAlarmInput")]
        public Guid? DoorAlarmInputUID { set; get; }


        [InverseProperty("Readers1")]
        public API_Input DoorControlInput1 { set; get; }
        [ForeignKey("DoorControlInput1")]
        public Guid? DoorControlInput1UID { set; get; }

        [InverseProperty("Readers2")]
        public API_Input DoorControlInput2 { set; get; }
        [ForeignKey("DoorControlInput2")]
        public Guid? DoorControlInput2UID { set; get; }

        [InverseProperty("Readers3")]
        public API_Input DoorRemoteInput { set; get; }
        [ForeignKey("DoorRemoteInput")]
        public Guid? DoorRemoteInputUID { set; get; }

        [InverseProperty("Readers4")]
        public API_Input MotorizedReaderInput { set; get; }
        [ForeignKey("MotorizedReaderInput")]
        public Guid? MotorizedReaderInputUID { set; get; }
    }
}
