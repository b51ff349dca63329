/*
 * Attaches validation, display and comparison attributes to access group properties, matched by
 * name, so the object type given here is never read. EntitiesComparer compares both ChildsField
 * collections element by element, pairing items by UID.
 */
using RALNONO.Common.Attributes.PropertyData;
using RALNONO.Common.Attributes.Validation;
using RALNONO.Common.Entities.Tools;
using RALNONO.Common.Validation.Data;
using System.ComponentModel.DataAnnotations;

namespace RALNONO.Common.Entities.MetaData
{
    public class AccessGroupMetadata
    {
        /// <summary>
        /// A name must be non-empty, at most 300 characters long, unique under the named comparer,
        /// and must not begin with a tilde.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "AccessGroupNameIsRequired")]
        [StringLength(300, ErrorMessage = "AccessGroupNameMaxLength_50_Exceeded")]
        [UniqueName(comparerName: "AccessGroupNameComparer", ErrorMessage = "NameMustBeUnique")]
        [StringCompare(StringCompareOptions.DoesNotStartWith, new string[] { "~" }, ErrorMessage = "InvalidName_ForMag")]
        [TranslatedName("Name")]
        public object Name { get; set; }
        [Downloadable]
        public object UID { get; set; }
        [Downloadable]
        [NoReplaceable]
        [ChildsField(typeof(AccessGroupUnit), true)]
        [TranslatedName("Readers")]
        public object AccessGroupUnits { get; set; }
        [Downloadable]
        [NoReplaceable]
        [ChildsField(typeof(AccessGroups_SecurityGroups), true)]
        [TranslatedName("ConnectedMAG")]
        public object AccessGroups_SecurityGroups { get; set; }
    }
}
