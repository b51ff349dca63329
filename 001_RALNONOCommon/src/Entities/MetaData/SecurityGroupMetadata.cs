/*
 * Attaches attributes to a multiple access group. Its Name carries the strictest rules in this
 * group of classes. Three relation properties are marked NoReplaceable, and the two order
 * properties are marked Downloadable.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RALNONO.Common.Attributes.PropertyData;
using RALNONO.Common.Attributes.Validation;
using RALNONO.Common.Entities.Tools;
using RALNONO.Common.Validation.Data;

namespace RALNONO.Common.Entities.MetaData
{
    public class SecurityGroupMetadata
    {
        /// <summary>
        /// Name is checked for uniqueness through SecurityGroupNameComparer, must be present and
        /// not blank, and is capped at 200 characters. It is also checked with DoesNotStartWith
        /// against the prefix ~, so per the message key a name such as ~Lobby is refused.
        /// </summary>
        [UniqueName("SecurityGroupNameComparer", ErrorMessage = "NameMustBeUnique")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "MultipleAccessGroupNameMaxLength_50_Exceeded")]
        [StringLength(200, ErrorMessage = "MultipleAccessGroupNameMaxLength_50_Exceeded")]
        [StringCompare(StringCompareOptions.DoesNotStartWith, new string[] { "~" }, ErrorMessage = "InvalidName_ForMag")]
        [TranslatedName("Name")]
        public object Name { get; set; }

        /// <summary>
        /// Cardholders, Profiles_SecurityGroups and AccessGroups_SecurityGroups are marked
        /// NoReplaceable and carry no validation rules.
        /// </summary>
        [NoReplaceable]
        public object Cardholders { get; set; }
        [NoReplaceable]
        public object Profiles_SecurityGroups { get; set; }

        [NoReplaceable]
        [TranslatedName("AccessGroups")]
        public object AccessGroups_SecurityGroups { get; set; }
        /// <summary>
        /// The blank line that follows does not detach this attribute. Downloadable and
        /// TranslatedName both apply to AccessGroupsOrder.
        /// </summary>
        [Downloadable]

        [TranslatedName("AccessGroupsOrder")]
        public object AccessGroupsOrder { get; set; }
        
        [Downloadable]
        [TranslatedName("LiftAccessGroupsOrder")]
        public object LiftAccessGroupsOrder { get; set; }
    }
}
