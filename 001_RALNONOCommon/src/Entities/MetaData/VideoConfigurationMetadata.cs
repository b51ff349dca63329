/*
 * Requires a non-empty video configuration name of at most 200 characters and supplies the Name
 * translation key for display.
 */
using RALNONO.Common.Attributes.PropertyData;
using RALNONO.Common.Attributes.Validation;
using System.ComponentModel.DataAnnotations;

namespace RALNONO.Common.Entities.MetaData
{
    public class VideoConfigurationMetadata
    {
        [Required(AllowEmptyStrings = false, ErrorMessage = "VideoConfigurationNameIsRequired")]
        [StringLength(200, ErrorMessage = "VideoConfigurationNameMaxLength_50_Exceeded")]
        [TranslatedName("Name")]
        public object Name { get; set; }
    }
}
