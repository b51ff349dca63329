/*
 * Requires a department name: null, empty or whitespace-only values fail, and names over 200
 * characters fail the length check.
 */
namespace RALNONO.Common.Entities.MetaData
{
    using RALNONO.Common.Attributes.Validation;
    using System.ComponentModel.DataAnnotations;

    public class DepartmentMetadata
    {
        [Required(AllowEmptyStrings = false, ErrorMessage = "DepartmentNameIsRequired")]
        [StringLength(200, ErrorMessage = "DepartmentNameMaxLength50Exceeded")]
        public object Name { get; set; }
    }
}
