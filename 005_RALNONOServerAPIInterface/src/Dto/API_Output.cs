/*
 * Maps the Outputs table: each output belongs to one controller and may follow a weekly program.
 * DigitalOutputStatus is a runtime value with no column. Readers and Readers2 are the inverse ends
 * of API_Reader.Output and Output2.
 */
using RALNONO.Server.API.Interface.Entities.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNONO.Server.API.Interface.Dto
{

    [Table("Outputs")]
    public class API_Output
    {
        [Key]
        public Guid UID { get; set; }
        public short Number { get; set; }

        [Required, StringLength(50)]
        public string Name { get; set; }
        public string Description { get; set; }
        public Guid? WeeklyProgramUID { get; set; }

        [ForeignKey("WeeklyProgramUID")]
        public virtual API_WeeklyProgram WeeklyProgram { get; set; }
        public Guid ControllerUID { get; set; }
        public Guid? LiftReaderUID { get; set; }
        public API_RelayConstantType ConstantState { get; set; }

        /// <summary>
        /// Runtime state only; it is never loaded from or saved to the table.
        /// </summary>
        [NotMapped]
        public API_DigitalOutputStatus DigitalOutputStatus { get; set; }

        [ForeignKey("ControllerUID")]
        public virtual API_Controller Controller { get; set; }
        
        [StringLength(200)]
        public string ApiKey { get; set; }

        /// <summary>
        /// Readers pairs with API_Reader.Output and Readers2 with Output2. This lets one output
        /// appear under readers in either slot.
        /// </summary>
        public virtual ICollection<API_Reader> Readers { get; set; }    //DoorOpenCtrlOutput
        public virtual ICollection<API_Reader> Readers2 { get; set; }   //DoorUnlockOutput
    }
}
