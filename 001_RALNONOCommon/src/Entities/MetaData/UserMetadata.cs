/*
 * Attaches attributes to a user's properties. UserName must be present, unique and no longer than
 * the cap. Password must be present and is length-capped. Email and CultureName are optional but
 * checked for length and format. A profile is required through ProfileUID. The last-map properties
 * are marked MachineField, and Profile and CardholderPersonalDetail are typed navigation
 * properties tagged ChildsField.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RALNONO.Common.Attributes.PropertyData;
using RALNONO.Common.Attributes.Validation;
using RALNONO.Common.Entities.Tools;

namespace RALNONO.Common.Entities.MetaData
{
    public class UserMetadata
    {
        /// <summary>
        /// UserName is rejected when null, empty or whitespace-only, or when longer than 200
        /// characters. Its uniqueness is checked through UserNameComparer.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "UserNameIsRequired")]
        [StringLength(200, ErrorMessage = "UserNameMaxLength_50_Exceeded")]
        [UniqueName("UserNameComparer", ErrorMessage = "UserNameMustBeUnique")]
        [TranslatedName("UserName")]
        public object UserName { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "PasswordIsRequired")]
        [StringLength(200, ErrorMessage = "PasswordMaxLength_50_Exceeded")]
        [TranslatedName("Password")]
        public object Password { get; set; }

        /// <summary>
        /// Email has no Required attribute, so null passes both of its checks. A present value must
        /// fit within 50 characters and satisfy the Email attribute.
        /// </summary>
        [StringLength(50, ErrorMessage = "EmailMaxLength_50_Exceeded")]
        [Email(ErrorMessage = "EmailIsNotInValidFormat")]
        [TranslatedName("Email")]
        public object Email { get; set; }

        /// <summary>
        /// RegularExpressionAttribute passes only when the whole value matches the pattern. For
        /// example, en-US passes, while en-us or EN-US fail. Null or empty values pass, because
        /// neither this attribute nor StringLength rejects them.
        /// </summary>
        [StringLength(5, ErrorMessage = "CultureNameIsTooLong")]
        [RegularExpression("[a-z][a-z]-[A-Z][A-Z]", ErrorMessage = "CultureNameIsNotInValidFormat")]
        [TranslatedName("Language")]
        public object CultureName { get; set; }

        [ChildsField(typeof(Profile), false)]
        [TranslatedName("Profile")]
        public Profile Profile { get; set; }

        /// <summary>
        /// Required rejects a null ProfileUID with the message ProfileCannotBeNull.
        /// </summary>
        [TranslatedName("")]
        [Required(ErrorMessage = "ProfileCannotBeNull")]
        public object ProfileUID { get; set; }

        /// <summary>
        /// LastMapZoom, LastMapUID, LastMapTop and LastMapLeft are all marked MachineField.
        /// </summary>
        [MachineField]
        public object LastMapZoom { get; set; }
        [MachineField]
        public object LastMapUID { get; set; }
        [MachineField]
        public object LastMapTop { get; set; }
        [MachineField]
        public object LastMapLeft { get; set; }

        [ChildsField(typeof(CardholderPersonalDetail), false)]
        [TranslatedName("CardholderDetails")]
        public CardholderPersonalDetail CardholderPersonalDetail { get; set; }
    }
}
