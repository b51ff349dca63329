/*
 * Declares attributes for a local reflex. The name and input are each checked with
 * UniqueCombination against ControllerUID. The remaining trigger, action and timing fields are
 * Downloadable with translated names. LocalReflexes_Outputs is marked as a child field of type
 * LocalReflexes_Outputs. ApiKey is capped at 200 characters.
 */
namespace RALNONO.Common.Entities.MetaData
{
    using RALNONO.Common.Attributes.PropertyData;
    using RALNONO.Common.Attributes.Validation;
    using RALNONO.Common.Collective.Enums;
    using RALNONO.Common.Entities.Tools;
    using System.ComponentModel.DataAnnotations;

    public class LocalReflexMetadata
    {
        /// <summary>
        /// Required rejects null, empty and whitespace-only names, and StringLength allows 200
        /// characters. The UniqueCombination arguments are LocalReflexNamePerController,
        /// ControllerUID, UID and false.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "LocalReflexNameIsRequired")]
        [StringLength(200, ErrorMessage = "LocalReflexNameMaxLength_50_Exceeded")]
        [UniqueCombination("LocalReflexNamePerController", "ControllerUID", "UID", false, ErrorMessage = "ALocalReflexWithThisNameIsAlreadyDefinedInThisController")]
        [TranslatedName("Name")]
        public object Name { get; set; }

        /// <summary>
        /// The UniqueCombination arguments are LocalReflexInputCompare, ControllerUID, UID and
        /// false, with the same argument pattern as Name.
        /// </summary>
        [Downloadable]
        [UniqueCombination("LocalReflexInputCompare", "ControllerUID", "UID", false, ErrorMessage = "ALocalReflexWithThisInputIsAlreadyDefinedInThisController")]
        [TranslatedName("Input")]        
        public  object InputUID { get; set; }

        /// <summary>
        /// Carries no attributes, yet both UniqueCombination checks above name ControllerUID as
        /// their second argument.
        /// </summary>
        public object ControllerUID { get; set; }

        [Downloadable]
        [TranslatedName("InputType")]
        public object InputStatusType  { get; set; }

        [Downloadable]
        [TranslatedName("ActionType")]
        public object ActionType { get; set; }

        [Downloadable]
        [TranslatedName("WeeklyProgram")]
        public object WeeklyProgramUID { get; set; }

        [Downloadable]
        [TranslatedName("~~~Using input WP")]
        public object IsInputWPUsed { get; set; }

        [Downloadable]
        [TranslatedName("ActivationDelay")]
        public object ActivationDelay { get; set; }

        [Downloadable]
        [TranslatedName("IsActionTypeToggle")]
        public object IsActionTypeToggle { get; set; }

        /// <summary>
        /// ChildsField takes the LocalReflexes_Outputs type and true, and the member is also
        /// Downloadable.
        /// </summary>
        [ChildsField(typeof(LocalReflexes_Outputs), true)]
        [Downloadable]
        [TranslatedName("Relay")]
        public object LocalReflexes_Outputs { get; set; }

        /// <summary>
        /// ApiKey is string-typed and capped at 200 characters; null passes.
        /// </summary>
        [TranslatedName("APIKey")]
        [StringLength(200, ErrorMessage = "APIKeyMaxLength_200_Exceeded")]
        public string ApiKey { get; set; }
    }
}
