/*
 * Declares the attributes checked on a global reflex's Name: it must be present and not blank, at
 * most 200 characters long, and it carries the translated label Name.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RALNONO.Common.Attributes.PropertyData;

namespace RALNONO.Common.Entities.MetaData
{
    public class GR_ReflexMetadata
    {
        [Required(AllowEmptyStrings = false, ErrorMessage = "GlobalReflexNameIsRequired")]
        [StringLength(200, ErrorMessage = "GlobalReflexNameMaxLength_50_Exceeded")]
        [TranslatedName("Name")]
        public object Name { get; set; }
    }
}
