/*
 * Declares attributes for a daily program: a required, length-capped name, eight downloadable time
 * intervals that share one translated name, and eleven NoReplaceable members whose names refer to
 * controllers and weekly programs. The UID is Downloadable. Only Name carries validation, so the
 * intervals and links are not checked for presence or range here.
 */
namespace RALNONO.Common.Entities.MetaData
{
    using RALNONO.Common.Attributes.PropertyData;
    using RALNONO.Common.Attributes.Validation;
    using System.ComponentModel.DataAnnotations;

    public class DailyProgramMetadata
    {
        /// <summary>
        /// Null, empty and whitespace-only names fail. The length limit is 200 characters, so a
        /// 201-character name is rejected.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "DailyProgramNameIsRequired")]
        [StringLength(200, ErrorMessage = "DailyProgramNameMaxLength50Exceeded")]
        [TranslatedName("Name")]
        public object Name { get; set; }

        /// <summary>
        /// Every member from here through WednesdayWeeklyPrograms carries NoReplaceable and nothing
        /// else. TuesdayWeeklyPrograms8 is one of them under that exact name.
        /// </summary>
        [NoReplaceable]
        public object Controllers_DailyPrograms { get; set; }

        [NoReplaceable]
        public object SaturdayWeeklyPrograms { get; set; }

        [NoReplaceable]
        public object FridayWeeklyPrograms { get; set; }

        [NoReplaceable]
        public object HolidayWeeklyPrograms { get; set; }

        [NoReplaceable]
        public object MondayWeeklyPrograms { get; set; }

        [NoReplaceable]
        public object Special1WeeklyPrograms { get; set; }

        [NoReplaceable]
        public object Special2WeeklyPrograms { get; set; }

        [NoReplaceable]
        public object SundayWeeklyPrograms { get; set; }

        [NoReplaceable]
        public object ThursdayWeeklyPrograms { get; set; }

        [NoReplaceable]
        public object TuesdayWeeklyPrograms8 { get; set; }

        [NoReplaceable]
        public object WednesdayWeeklyPrograms { get; set; }

        [Downloadable]
        public object UID { get; set; }


        /// <summary>
        /// Interval1 through Interval8 all use the same TranslatedName key, TimeInterval. They
        /// share one display name and are told apart only by their property names.
        /// </summary>
        [Downloadable]
        [TranslatedName("TimeInterval")]
        public object Interval1 { get; set; }

        [Downloadable]
        [TranslatedName("TimeInterval")]
        public object Interval2 { get; set; }

        [Downloadable]
        [TranslatedName("TimeInterval")]
        public object Interval3 { get; set; }

        [Downloadable]
        [TranslatedName("TimeInterval")]
        public object Interval4 { get; set; }

        [Downloadable]
        [TranslatedName("TimeInterval")]
        public object Interval5 { get; set; }

        [Downloadable]
        [TranslatedName("TimeInterval")]
        public object Interval6 { get; set; }

        [Downloadable]
        [TranslatedName("TimeInterval")]
        public object Interval7 { get; set; }

        [Downloadable]
        [TranslatedName("TimeInterval")]
        public object Interval8 { get; set; }



    }
}
