/*
 * Declares attributes for an input group. Most members hold runtime arm, alarm and manual-action
 * state marked MachineField. WeeklyProgramUID and Inputs_1 are Downloadable. Only Name carries
 * validation: it is required and capped at 200 characters.
 */
namespace RALNONO.Common.Entities.MetaData
{
    using RALNONO.Common.Attributes.PropertyData;
    using RALNONO.Common.Attributes.Validation;
    using RALNONO.Common.Entities.Tools;
    using System.ComponentModel.DataAnnotations;

    public class InputGroupMetadata
    {
        /// <summary>
        /// This member and the eight after it carry only MachineField. None of them is Downloadable
        /// or validated.
        /// </summary>
        [MachineField]
        public object LastOperationDateTime { get; set; }

        [MachineField]
        public object WasPastConstantArm { get; set; }

        [MachineField]
        public object IsRealTimeStatusArm { get; set; }

        [MachineField]
        public object IsWPStatusArm { get; set; }

        [MachineField]
        public object WasWPArmWhenManualDefined { get; set; }

        [MachineField]
        public object ManualActionType { get; set; }

        [MachineField]
        public object ManualActionUserUID { get; set; }

        [MachineField]
        public object ManualActionDurationMinutes { get; set; }

        [MachineField]
        public object ManualActionDurationSeconds { get; set; }

        /// <summary>
        /// The weekly program link is Downloadable but not MachineField.
        /// </summary>
        [Downloadable]
        public object WeeklyProgramUID { get; set; }

        [MachineField]
        public object ActionType { get; set; }

        /// <summary>
        /// Inputs_1 is the only member here that is both Downloadable and MachineField.
        /// </summary>
        [Downloadable]
        [MachineField]
        public object Inputs_1 { get; set; }

        /// <summary>
        /// Null, empty and whitespace-only names fail Required. The TranslatedName key is Name.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "AlarmZoneNameIsRequired")]
        [StringLength(200, ErrorMessage = "AlarmZoneNameMaxLength_50_Exceeded")]
        [TranslatedName("Name")]
        public object Name { get; set; }

        [MachineField]
        public object AlarmStatus { get; set; }

        [MachineField]
        public object LastAlarmActionDate { get; set; }


    }
}
