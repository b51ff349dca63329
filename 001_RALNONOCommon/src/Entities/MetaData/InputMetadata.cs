/*
 * Declares attributes for an input. Persisted fields carry translated names, and those sent to a
 * controller also carry Downloadable. Name, with three validators, and ApiKey are the only
 * validated members. A large group of NotMapped members holds typed state: enums, booleans and
 * texts that stay out of the database mapping. Two of those are get-only, and this class has no
 * constructor to assign them.
 */
namespace RALNONO.Common.Entities.MetaData
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using RALNONO.Common.Attributes.PropertyData;
    using RALNONO.Common.Attributes.Validation;
    using RALNONO.Common.Collective.Enums;
    using RALNONO.Common.Entities.Tools;

    public class InputMetadata
    {
        [TranslatedName("AlarmPriority")]
        public object AlarmPriority { get; set; }

        [TranslatedName("Camera")]
        public object CameraUID { get; set; }


        /// <summary>
        /// Typed short rather than object, and excluded from the mapping by NotMapped.
        /// </summary>
        [NotMapped]
        public short ControllerTypeNumber { get; set; }

        [Downloadable]
        [TranslatedName("Controller")]
        public object ControllerUID { get; set; }

        [Downloadable]
        [TranslatedName("DelayTime")]
        public object DelayTime { get; set; }

        [Downloadable]
        [TranslatedName("DelayType")]
        public object DelayType { get; set; }

        /// <summary>
        /// Descriprion is the property name used here under the Description key.
        /// </summary>
        [TranslatedName("Description")]
        public object Descriprion { get; set; }

        [NotMapped]
        public string Error { get; set; }

        [Downloadable]
        [TranslatedName("AlarmZone")]
        public object InputGroupUID { get; set; }

        /// <summary>
        /// These NotMapped members use the enum types from Collective.Enums instead of object.
        /// </summary>
        [NotMapped]
        public InputNormalStatus InputNormalStatus { get; set; }

        [NotMapped]
        public DigitalInputStatus InputPhysicalState { get; set; }

        [Downloadable]
        [TranslatedName("Type")]
        public object InputType { get; set; }

        [TranslatedName("Instructions")]
        public object Instructions { get; set; }

        [Downloadable]
        [TranslatedName("IsInputArmed")]
        public object IsArm { get; set; }

        [Downloadable]
        [TranslatedName("Bypassed")]
        public object IsBypassed { get; set; }

        [NotMapped]
        public bool IsControllerAvailable { get; set; }

        [NotMapped]
        public bool IsDoorAlarm { get; set; }

        [NotMapped]
        public bool IsExpanded { get; set; }

        [NotMapped]
        public bool IsGalaxyController { get; set; }

        [NotMapped]
        public bool IsNew { get; set; }

        [NotMapped]
        public bool IsOmitable { get; set; }

        /// <summary>
        /// This get-only auto-property has no constructor in this class to assign it, so it stays
        /// false.
        /// </summary>
        [NotMapped]
        public bool IsOmitInSpecialState { get; }

        [NotMapped]
        public bool IsReadOnly { get; set; }

        [NotMapped]
        public bool IsRefreshingZone { get; set; }


        [NotMapped]
        public bool IsWrong { get; set; }

        /// <summary>
        /// Get-only like IsOmitInSpecialState, so it also stays false.
        /// </summary>
        [NotMapped]
        public bool IsZoneCurrentlyOmitable { get; }

        [TranslatedName("LastEventDate")]
        public object LastEventDate { get; set; }

        /// <summary>
        /// LastEventDelayed is the only member in this class marked MachineField.
        /// </summary>
        [MachineField]
        [TranslatedName("LastDelayed")]
        public object LastEventDelayed { get; set; }

        [TranslatedName("LastEvent")]
        public object LastEventType { get; set; }

        [NotMapped]
        public InputLogicalStatus LogicalStatus { get; set; }

        /// <summary>
        /// Required rejects null, empty and whitespace-only values. StringLength allows up to 200
        /// characters, and UniqueName uses the InputNameComparer key with InputNameMustBeUnique as
        /// its message.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "InputNameIsRequired")]
        [StringLength(200, ErrorMessage = "InputNameMaxLength_100_Exceeded")]
        [UniqueName("InputNameComparer", ErrorMessage = "InputNameMustBeUnique")]
        [TranslatedName("Name")]
        public object Name { get; set; }

        [TranslatedName("Number")]
        public object Number { get; set; }

        /// <summary>
        /// OmitState is get-only, like IsOmitInSpecialState, so it keeps the default value of
        /// GalaxyEnums.GalaxyOmitState.
        /// </summary>
        [NotMapped]
        public GalaxyEnums.GalaxyOmitState OmitState { get; }

        [Downloadable]
        [TranslatedName("Omitted")]
        public object Omitted { get; set; }

        [NotMapped]
        public bool OmitZoneTooltip { get; set; }

        [NotMapped]
        public bool RefreshZoneTooltip { get; set; }

        /// <summary>
        /// This member and the four after it are NotMapped strings, not persisted columns.
        /// </summary>
        [NotMapped]
        public string SelfAlarmZoneName { get; set; }

        [NotMapped]
        public string SelfControllerName { get; set; }

        [NotMapped]
        public string SelfNetworkName { get; set; }

        [NotMapped]
        public string SelfSiteName { get; set; }

        [NotMapped]
        public string SelfWeeklyProgramName { get; set; }

        [NotMapped]
        public string SpecialName { get; set; }

        /// <summary>
        /// The property name StatusType differs from its translated name key, Status.
        /// </summary>
        [Downloadable]
        [TranslatedName("Status")]
        public object StatusType { get; set; }

        [Downloadable]
        public object UID { get; set; }

        [Downloadable]
        [TranslatedName("WeeklyProgram")]
        public object WeeklyProgramUID { get; set; }

        [NotMapped]
        public string WrongDataInfo { get; set; }

        /// <summary>
        /// ApiKey is string-typed and capped at 200 characters. Null passes because it is not
        /// Required.
        /// </summary>
        [TranslatedName("APIKey")]
        [StringLength(200, ErrorMessage = "APIKeyMaxLength_200_Exceeded")]
        public string ApiKey { get; set; }
    }
}
