/*
 * Declares attributes for an output. The name is required, unique and capped. Number is checked
 * with UniqueCombination against ControllerUID. UID, WeeklyProgramUID, ControllerUID and Number
 * are Downloadable. IsWrong is excluded from the mapping.
 */
namespace RALNONO.Common.Entities.MetaData
{
    using System.ComponentModel.DataAnnotations.Schema;
    using RALNONO.Common.Attributes.PropertyData;
    using RALNONO.Common.Attributes.Validation;
    using RALNONO.Common.Entities.Tools;
    using System.ComponentModel.DataAnnotations;

    public class OutputMetadata
    {
        /// <summary>
        /// Null, empty and whitespace-only names fail. UniqueName uses the OutputNameComparer key,
        /// and the length limit is 200 characters.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "RelayNameIsRequired")]
        [UniqueName("OutputNameComparer", ErrorMessage = "NameMustBeUnique")]
        [StringLength(200, ErrorMessage = "RelayNameMaxLength_50_Exceeded")]
        [TranslatedName("Name")]
        public object Name { get; set; }

        /// <summary>
        /// The UniqueCombination arguments are OutputNumberComparer, ControllerUID, UID and false,
        /// the same pattern used for local reflexes.
        /// </summary>
        [Downloadable]
        [UniqueCombination("OutputNumberComparer", "ControllerUID", "UID", false, ErrorMessage = "TheSameRelayNumberIsAlreadyInUseForThisController")]
        [TranslatedName("Number")]
        public object Number { get; set; }

        [Downloadable]
        public object UID { get; set; }

        [Downloadable]
        [TranslatedName("WeeklyProgram")]
        public object WeeklyProgramUID { get; set; }

        /// <summary>
        /// ControllerUID is the field named by Number's UniqueCombination check.
        /// </summary>
        [Downloadable]
        public object ControllerUID { get; set; }

        [NotMapped]
        public bool IsWrong { get; set; }

        /// <summary>
        /// ApiKey is string-typed and capped at 200 characters. Null passes because it is not
        /// Required.
        /// </summary>
        [StringLength(200, ErrorMessage = "APIKeyMaxLength_200_Exceeded")]
        [TranslatedName("APIKey")]
        public string ApiKey { get; set; }
    }
}
