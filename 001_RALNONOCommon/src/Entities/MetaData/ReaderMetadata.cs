/*
 * Attaches attributes to the properties of a reader. Most properties are marked Downloadable, and
 * many carry a translated label. A few add rules of their own: numeric ranges, a name length, a
 * condition that depends on another property, and a number that must be unique per controller.
 * Linked records appear twice, once as a navigation property tagged ChildsField and once as a
 * matching UID property marked Downloadable. Properties marked MachineField, such as UpdateStatus
 * and the Self names, form a separate group. IsWrong is excluded from database mapping.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RALNONO.Common.Attributes.PropertyData;
using RALNONO.Common.Attributes.Validation;
using RALNONO.Common.Entities.Tools;

namespace RALNONO.Common.Entities.MetaData
{
    public class ReaderMetadata
    {
        
        [Downloadable]
        [TranslatedName("ActualAPBlevel")]
        public object ActualLevel { get; set; }
        
        [Downloadable]
        [TranslatedName("~~~Alarm Zone number")]
        public object AlarmZoneNumberOrF3 { get; set; }
        
        [TranslatedName("~~~Alarm Zone number")]
        [Downloadable]
        public object AlarmZoneUID { get; set; }
        
        [Downloadable]
        [TranslatedName("BuzzerOnDoorAlarm")]
        public object BuzzerOnDoorAlarm { get; set; }

        /// <summary>
        /// Unlike the other properties, CardFormat is typed as the entity itself. Its ChildsField
        /// flag is false, whereas Profile's child lists use true. The key to download is
        /// CardFormatUID, just below.
        /// </summary>
        [ChildsField(typeof(CardFormat), false)]
        public CardFormat CardFormat { get; set; }
        
        [Downloadable]
        public object CardFormatUID { get; set; }
        
        [Downloadable]
        [TranslatedName("CheckReaderConnection")]
        public object CheckReaderConnection { get; set; }
        
        [Downloadable]
        public object ControllerUID { get; set; }
        
        /// <summary>
        /// Range bounds are inclusive, so values from 0 through 255 pass. A value of 256, or any
        /// negative value, fails with the message key shown.
        /// </summary>
        [Downloadable]
        [TranslatedName("DefaultTransactionCode")]
        [Range(0, 255, ErrorMessage = "ValueMustBeBetween0And255")]
        public object DefaultTransactionCode { get; set; }
        
        [Downloadable]
        [TranslatedName("DontCopyParametersToReader3And4")]
        public object DontCopyParamToRdr34 { get; set; }
        
        [Downloadable]
        [TranslatedName("DoorAlarm")]
        public object DoorAlarmInputUID { get; set; }
        
        [Downloadable]
        [TranslatedName("DoorControlInput1")]
        public object DoorControlInput1UID { get; set; }
        
        [Downloadable]
        [TranslatedName("DoorControlInput2")]
        public object DoorControlInput2UID { get; set; }
        
        [Downloadable]
        [TranslatedName("DoorRemoteInput")]
        public object DoorRemoteInputUID { get; set; }
        
        [Downloadable]
        [TranslatedName("DoorType")]
        public object DoorType { get; set; }
        
        /// <summary>
        /// This is the only reader property that is both Downloadable and marked MachineField.
        /// </summary>
        [Downloadable]
        [MachineField]
        [TranslatedName("EntranceExitDelayOrF2")]
        public object EntranceExitDelayOrF2 { get; set; }
        
        [Downloadable]
        [TranslatedName("FirstRelay")]
        public object FirstOutputUID { get; set; }

        [Downloadable]
        [TranslatedName("SlaveReader")]
        public object HasSlavedReader { get; set; }

        [Downloadable]
        [TranslatedName("BiometricReader")]
        public object IsBioReader { get; set; }

        [Downloadable]
        [TranslatedName("ByPassRelay")]
        public object IsByPassRelay { get; set; }

        [Downloadable]
        [TranslatedName("Feedback")]
        public object IsDoorFeedBackRequested { get; set; }

        [Downloadable]
        [TranslatedName("DoorRelayStayActivated")]
        public object IsDoorRelayStayActivated { get; set; }

        [Downloadable]
        [TranslatedName("Feedback")]
        public object IsFeedbackRequired { get; set; }

        [Downloadable]
        [TranslatedName("IssueReader")]
        public object IsIssueReader { get; set; }

        [Downloadable]
        [TranslatedName("MotorizedReader")]
        public object IsMotorizedReader { get; set; }

        [Downloadable]
        [TranslatedName("PinCode")]
        public object IsPinCodeWithoutHash { get; set; }
        
        [Downloadable]
        [TranslatedName("SoftAPB")]
        public object IsSoftABP { get; set; }
        
        /// <summary>
        /// KeyF1Code uses the same inclusive 0 to 255 range and message as DefaultTransactionCode.
        /// For example, 255 passes and 300 fails.
        /// </summary>
        [Range(0, 255, ErrorMessage = "ValueMustBeBetween0And255")]
        [Downloadable]
        [TranslatedName("KeyF1Code")]
        public object KeyF1Code { get; set; }
        
        [Downloadable]
        [TranslatedName("MiscelleneousCode3")]
        public object Misc3 { get; set; }
        
        [Downloadable]
        [TranslatedName("MiscelleneousCode4")]
        public object Misc4 { get; set; }
        
        [Downloadable]
        [TranslatedName("MiscelleneousCode5")]
        public object Misc5 { get; set; }
        
        [Downloadable]
        [TranslatedName("MiscelleneousCode6")]
        public object Misc6 { get; set; }
        
        [Downloadable]
        [TranslatedName("MotorizedReaderInput")]
        public object MotorizedReaderInputUID { get; set; }
        
        [Downloadable]
        [TranslatedName("MotorizedReaderRelay")]
        public object MotorizedReaderRelayUID { get; set; }

        /// <summary>
        /// Name must be present and not blank, and it is capped at 200 characters. SlaveName,
        /// further down, is capped at 100.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "ReaderNameIsRequired")]
        [StringLength(200, ErrorMessage = "ReaderNameMaxLength_100_Exceeded")]
        [TranslatedName("Name")]
        public object Name { get; set; }

        /// <summary>
        /// The range is inclusive at both ends: 1 and 99 pass, while 0 or 100 fail with the long
        /// message key.
        /// </summary>
        [Downloadable]
        [Range(1, 99, ErrorMessage = "MaximumNumberOfUnsuccessfulTrialsBeforeAlarmHasToBeBetween1And99")]
        [TranslatedName("TrialsBeforeAlarm")]
        public object NumOfTrialsBeforeAlarm { get; set; }
        
        /// <summary>
        /// Number must lie between 1 and 4 inclusive. It is also checked as a combination through
        /// ReaderNumberComparer, together with ControllerUID and UID, and its message reports that
        /// the same reader number is already in use on this controller.
        /// </summary>
        [Range(1, 4, ErrorMessage = "NumberIsOutOfTheRange")]
        [UniqueCombination("ReaderNumberComparer", "ControllerUID", "UID", false, ErrorMessage = "TheSameReaderNumberIsAlreadyInUseForThisController")]
        [Downloadable]
        [TranslatedName("Number")]
        public object Number { get; set; }

        [Downloadable]
        [TranslatedName("PreviousAPBlevel")]
        public object PreviousLevel { get; set; }
        
        [Downloadable]
        [TranslatedName("ReaderCrisisLevel")]
        public object ReaderCrisisLevel { get; set; }

        [Downloadable]
        [TranslatedName("ReaderScenario")]
        public object ReaderScenario { get; set; }

        [Downloadable]
        [TranslatedName("SecondRelay")]
        public object SecondOutputUID { get; set; }
        
        /// <summary>
        /// SecurityLevel1 and SecurityLevel2 both point at SecurityLevel with the ChildsField flag
        /// false. Only their UID counterparts are marked Downloadable.
        /// </summary>
        [TranslatedName("SecurityLevel1")]
        [ChildsField(typeof(SecurityLevel), false)]
        public object SecurityLevel1 { get; set; }
        
        [Downloadable]
        public object SecurityLevel1UID { get; set; }
        
        [TranslatedName("SecurityLevel2")]
        [ChildsField(typeof(SecurityLevel), false)]
        public object SecurityLevel2 { get; set; }
        
        [Downloadable]
        public object SecurityLevel2UID { get; set; }
        
        /// <summary>
        /// RequireWithCondition ties SlaveName to HasSlavedReader. According to its message, the
        /// name may not be empty once a slave reader is defined. Whatever the condition,
        /// StringLength caps SlaveName at 100 characters, and StringLength lets null through.
        /// </summary>
        [StringLength(100, ErrorMessage = "SlaveNameIsTooLong")]
        [RequireWithCondition(AllowEmptyStrings = false, ErrorMessage = "SlaveReaderNameCannotBeEmptyWhenSlaveReaderIsDefined", OtherPropertyName = "HasSlavedReader")]
        [TranslatedName("SlaveReader")]
        public object SlaveName { get; set; }

        [Downloadable]
        [TranslatedName("TechnicalType")]
        public object TechnologyType { get; set; }
        
        [Downloadable]
        public object UID { get; set; }

        /// <summary>
        /// UpdateStatus is marked MachineField and carries neither Downloadable nor a label.
        /// </summary>
        [MachineField]
        public object UpdateStatus { get; set; }
        
        [Downloadable]
        [TranslatedName("WeeklyProgram")]
        public object WeeklyProgramUID { get; set; }




        /// <summary>
        /// The MachineField properties from here to SelfSiteName have no validation rules and no
        /// translated labels.
        /// </summary>
        [MachineField]
        public object IsAlarmZoneDelayInMinutes { get; set; }

        [MachineField]
        public object SelfWeeklyProgramName { get; set; }
        
        [MachineField]
        public object SelfControllerName { get; set; }
        
        [MachineField]
        public object SelfNetworkName { get; set; }
        
        [MachineField]
        public object SelfSiteName { get; set; }
        
        /// <summary>
        /// ReaderFunctionIDs is marked Downloadable but has no translated label.
        /// </summary>
        [Downloadable]
        public object ReaderFunctionIDs { get; set; }


        /// <summary>
        /// NotMapped tells Entity Framework not to map IsWrong to a database column. It is also one
        /// of only two properties here declared with a concrete type.
        /// </summary>
        [NotMapped]
        public bool IsWrong { get; set; }

        /// <summary>
        /// ApiKey has no Required attribute, so a null key passes, and StringLength ignores null. A
        /// non-null key longer than 200 characters fails.
        /// </summary>
        [StringLength(200, ErrorMessage = "APIKeyMaxLength_200_Exceeded")]
        [TranslatedName("APIKey")]
        public string ApiKey { get; set; }
    }
}
