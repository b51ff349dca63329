/*
 * Declares attributes for a holiday. The name is required and capped at 200 characters. The date
 * range, holiday type and yearly flag are Downloadable and carry translated names.
 */
namespace RALNONO.Common.Entities.MetaData
{
    using RALNONO.Common.Attributes.PropertyData;
    using RALNONO.Common.Attributes.Validation;
    using System.ComponentModel.DataAnnotations;

    public class HolidayMetadata
    {
        [Required(AllowEmptyStrings = false, ErrorMessage = "HolidayNameIsRequired")]
        [StringLength(200, ErrorMessage = "HolidayNameMaxLength_50_Exceeded")]
        [TranslatedName("Name")]
        public object Name { get; set; }

        [Downloadable]
        [TranslatedName("FromDate")]
        public object FromDate { get; set; }

        /// <summary>
        /// The translated name key ExpireDate differs from the property name ToDate.
        /// </summary>
        [Downloadable]
        [TranslatedName("ExpireDate")]
        public object ToDate { get; set; }

        [Downloadable]
        [TranslatedName("HolidayType")]
        public object HolidayType { get; set; }

        /// <summary>
        /// IsEachYear is shown under the RecurringHoliday key.
        /// </summary>
        [Downloadable]
        [TranslatedName("RecurringHoliday")]
        public object IsEachYear { get; set; }

    }
}
