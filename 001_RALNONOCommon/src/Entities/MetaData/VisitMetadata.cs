/*
 * Declares the attributes on a visit. EndDateTime must come after StartDateTime. Name must be
 * present, unique through VisitNameComparer, and at most 200 characters.
 */
using System.ComponentModel.DataAnnotations;
using RALNONO.Common.Attributes.PropertyData;
using RALNONO.Common.Attributes.Validation;

namespace RALNONO.Common.Entities.MetaData
{
    public class VisitMetadata
    {
        /// <summary>
        /// EndDateTime is compared with StartDateTime using IsAfter, with the message key shown.
        /// </summary>
        [DateCompareFieldValidation(OtherPropertyName = "StartDateTime", CompareOperator = DateCompareOperators.IsAfter, ErrorMessage = "~~~The end date time must be after start date time")]
        public object EndDateTime { get; set; }

        /// <summary>
        /// Name is declared as string, not object. Its UniqueName attribute sets no ErrorMessage.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "~~~Visit name cannot be empty")]
        [UniqueName("VisitNameComparer")]
        [StringLength(200, ErrorMessage = "VisitNameMaxLength_200_Exceeded")]
        [TranslatedName("Name")]
        public string Name { get; set; }
    }
}
