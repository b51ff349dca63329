/*
 * Attaches attributes to a weekly program. Name must be present and not blank, unique through
 * WeeklyProgramNameComparer, and at most 200 characters. Each day of the week, the holiday and the
 * two special days appear as a pair: a UID property marked Downloadable and a program property
 * marked NoReplaceable. The relation properties that point at the program, such as Readers,
 * Inputs, Outputs and the controller links, are also marked NoReplaceable. UID itself is
 * Downloadable.
 */
using System.ComponentModel.DataAnnotations;
using RALNONO.Common.Attributes.PropertyData;
using RALNONO.Common.Attributes.Validation;
using RALNONO.Common.Entities.Tools;

namespace RALNONO.Common.Entities.MetaData
{
    public class WeeklyProgramMetadata
    {
        /// <summary>
        /// The uniqueness message key has a _0_ placeholder in it, unlike the other Name rules in
        /// these classes.
        /// </summary>
        [UniqueName("WeeklyProgramNameComparer", ErrorMessage = "AWeeklyProgramNamed_0_AlreadyExists")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "WeeklyProgramNameIsRequired")]
        [StringLength(200, ErrorMessage = "WeeklyProgramNameMaxLength_50_Exceeded")]
        [TranslatedName("Name")]
        public object Name { get; set; }

        /// <summary>
        /// AccessGroupUnits and the two controller links are marked NoReplaceable, as are
        /// InputGroups, Inputs, LocalReflexes, Outputs and Readers below.
        /// </summary>
        [NoReplaceable]
        public object AccessGroupUnits { get; set; }
        
        [NoReplaceable]
        public object Controllers_AccessWeeklyPrograms { get; set; }
        
        [NoReplaceable]
        public object Controllers_EventWeeklyPrograms { get; set; }

        /// <summary>
        /// FriUID has no translated label here. The Friday label is placed on FridayProgram
        /// instead, whereas for the other days the label sits on the UID property.
        /// </summary>
        [Downloadable]
        public object FriUID { get; set; }

        [NoReplaceable]
        [TranslatedName("FridayProgram")]
        public object FridayProgram { get; set; }

        /// <summary>
        /// HolidayProgram pairs with HolidayUID, which is the Downloadable side and carries the
        /// HolidayProgram label.
        /// </summary>
        [NoReplaceable]
        public object HolidayProgram { get; set; }

        [Downloadable]
        [TranslatedName("HolidayProgram")]
        public object HolidayUID { get; set; }

        [NoReplaceable]
        public object InputGroups { get; set; }

        [NoReplaceable]
        public object Inputs { get; set; }

        [NoReplaceable]
        public object LocalReflexes { get; set; }

        [Downloadable]
        [TranslatedName("MondayProgram")]
        public object MonUID { get; set; }

        [NoReplaceable]
        public object MondayProgram { get; set; }

        [NoReplaceable]
        public object Outputs { get; set; }

        [NoReplaceable]
        public object Readers { get; set; }

        [Downloadable]
        [TranslatedName("SaturdayProgram")]
        public object SatUID { get; set; }

        [NoReplaceable]
        public object SaturdayProgram { get; set; }

        /// <summary>
        /// Special1Program and Special2Program pair with Special1UID and Special2UID, labelled
        /// SpecialDay1 and SpecialDay2.
        /// </summary>
        [NoReplaceable]
        public object Special1Program { get; set; }

        [Downloadable]
        [TranslatedName("SpecialDay1")]
        public object Special1UID { get; set; }

        [NoReplaceable]
        public object Special2Program { get; set; }

        [Downloadable]
        [TranslatedName("SpecialDay2")]
        public object Special2UID { get; set; }

        [Downloadable]
        [TranslatedName("SundayProgram")]
        public object SunUID { get; set; }

        [NoReplaceable]
        public object SundayProgram { get; set; }

        [Downloadable]
        [TranslatedName("ThursdayProgram")]
        public object ThuUID { get; set; }

        [NoReplaceable]
        public object ThursdayProgram { get; set; }

        [Downloadable]
        [TranslatedName("TuesdayProgram")]
        public object TueUID { get; set; }

        [NoReplaceable]
        public object TuesdayProgram { get; set; }

        /// <summary>
        /// UID is marked Downloadable with no label, like the UID of readers and security levels.
        /// </summary>
        [Downloadable]
        public object UID { get; set; }

        [Downloadable]
        [TranslatedName("WednesdayProgram")]
        public object WedUID { get; set; }

        [NoReplaceable]
        public object WednesdayProgram { get; set; }
    }
}
