/*
 * Attaches validation and property-data attributes to the card fields. CardCode, UID and
 * TechnologyType carry Downloadable, and CardCode also carries two validation attributes. The five
 * NotMapped members stay out of the database mapping.
 */
namespace RALNONO.Common.Entities.MetaData
{
    using System.ComponentModel.DataAnnotations.Schema;
    using RALNONO.Common.Attributes.PropertyData;
    using RALNONO.Common.Attributes.Validation;

    public class CardMetadata
    {
        /// <summary>
        /// The UniqueCombination arguments name TechnologyType and UID alongside this field, with
        /// false as the fourth argument.
        /// </summary>
        [Downloadable]
        [NotAllowedCardCode(ErrorMessage = "CardCodeNotAllowed")]
        [UniqueCombination("CardcodeUniqueCheck", "TechnologyType", "UID", false, ErrorMessage = "ThereIsAlreadyAnExistingCardWithThisCodeAndTechnology")]
        public object CardCode { get; set; }

        [Downloadable]
        public object UID { get; set; }

        [Downloadable]
        public object TechnologyType { get; set; }


        /// <summary>
        /// NotMapped keeps this member and the four after it out of the database column mapping.
        /// </summary>
        [NotMapped]
        public bool IsNew { get; set; }

        [NotMapped]
        public bool IsWrong { get; set; }

        [NotMapped]
        public bool DoesNotExistInDatabase { get; set; }

        [NotMapped]
        public string Name { get; set; }

        [NotMapped]
        public string WrongDataInfo { get; set; }
    }
}
