/*
 * Attaches attributes to a profile's properties. Departments, Profiles_ScreensAuthorization,
 * Profiles_SecurityGroups, Profiles_TemplatesAuthorizations and Users are each tagged with
 * ChildsField, naming the child entity type and the flag true. Name is the only property with
 * validation rules. All properties are typed object, so this class contributes names and
 * attributes only.
 */
using System.ComponentModel.DataAnnotations;
using RALNONO.Common.Attributes.PropertyData;
using RALNONO.Common.Attributes.Validation;
using RALNONO.Common.Entities.Tools;

namespace RALNONO.Common.Entities.MetaData
{
    public class ProfileMetadata
    {
        /// <summary>
        /// Departments holds Department children.
        /// </summary>
        [ChildsField(typeof (Department), true)]
        public object Departments { get; set; }

        /// <summary>
        /// Name has to pass four rules: a uniqueness check through the comparer named
        /// ProfileNameComparer, presence with empty and whitespace-only strings rejected, a maximum
        /// length of 200 characters, and a translated label.
        /// </summary>
        [UniqueName("ProfileNameComparer", ErrorMessage = "NameMustBeUnique")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "ProfileNameIsRequired")]
        [StringLength(200, ErrorMessage = "ProfileNameMaxLength_50_Exceeded")]
        [TranslatedName("Name")]
        public object Name { get; set; }
        
        [ChildsField(typeof(Profiles_ScreensAuthorization), true)]
        [TranslatedName("ScreenAuthorizations")]
        public object Profiles_ScreensAuthorization { get; set; }
        
        [ChildsField(typeof(Profiles_SecurityGroups), true)]
        [TranslatedName("MultipleAccessGroups")]
        public object Profiles_SecurityGroups { get; set; }
        
        [ChildsField(typeof(Profiles_TemplatesAuthorizations), true)]
        public object Profiles_TemplatesAuthorizations { get; set; }
        
        [ChildsField(typeof(User), true)]
        public object Users { get; set; }
    }
}
