/*
 * Requires a cardholder type name: null, empty or whitespace-only values fail, and names over 200
 * characters fail the length check.
 */
namespace RALNONO.Common.Entities.MetaData
{
    using RALNONO.Common.Attributes.Validation;
    using System.ComponentModel.DataAnnotations;

    public class CardholderTypeMetadata
    {
        [Required(AllowEmptyStrings = false, ErrorMessage = "TypeNameIsRequired")]
        [StringLength(200, ErrorMessage = "TypeNameMaxLength50Exceeded")]
        public object TypeName { get; set; }

    }
}
