/*
 * Declares the attributes on a site. Name must be present and not blank, and at most 200
 * characters. UpdateStatus and NetworksIsLoaded are marked MachineField.
 */
using System.ComponentModel.DataAnnotations;
using RALNONO.Common.Entities.Tools;

namespace RALNONO.Common.Entities.MetaData
{
    public class SiteMetadata
    {
        [Required(AllowEmptyStrings = false, ErrorMessage = "SiteNameIsRequired")]
        [StringLength(200, ErrorMessage = "SiteNameMaxLength_50_Exceeded")]
        public object Name { get; set; }

        /// <summary>
        /// Description carries no attributes, so no presence or length rule applies to it.
        /// </summary>
        public object Description { get; set; }
        
        [MachineField]
        public object UpdateStatus { get; set; }

        [MachineField]
        public object NetworksIsLoaded { get; set; }
    }
}
