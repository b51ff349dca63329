// The option groups the server reads, each with one shared instance that the option box fills.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.OptionClasses.OptionParameters;

namespace RALNONO.Common.Collective.OptionClasses
{
    /// <summary>
    /// Each nested group follows one pattern: a static Instance built by CreateDefault when the
    /// class is first initialized, CreateDefault naming a new group and letting SetDefaults fill
    /// it, and AnyMemberNull reporting a missing parameter. OptionDefaultSetter builds and repairs
    /// all ten groups through this pattern, so a new group needs all three members and a line in
    /// each of its two methods.
    /// </summary>
    public static class UsedOptionClasses
    {
        /// <summary>
        /// The properties are data members, and DataContractSerializer does not run constructors,
        /// so a parameter missing from stored data comes back null; AnyMemberNull is how such a gap
        /// is found.
        /// </summary>
        [DataContract]
        public class ServerGroup : OptionsParameterGroup
        {
            /// <summary>
            /// The initializer gives the group defaults before anything assigns it, so reading
            /// Instance never yields null unless null is assigned.
            /// </summary>
            public static ServerGroup Instance { get; set; } = CreateDefault();

            /// <summary>
            /// Each call returns a new group with new parameter objects, so changing the result
            /// never touches Instance or another default group.
            /// </summary>
            public static ServerGroup CreateDefault()
            {
                var group = new ServerGroup { Name = "Server" };
                group.SetDefaults();
                return group;
            }

            [DataMember] public BoolOptionsParameter EnforcePasswordPolicy { get; set; }
            [DataMember] public NumericOptionsParameter PasswordMinLength { get; set; }
            [DataMember] public NumericOptionsParameter MinDigits { get; set; }
            [DataMember] public NumericOptionsParameter MinUppercaseLetters { get; set; }
            [DataMember] public NumericOptionsParameter MinLowercaseLetters { get; set; }
            [DataMember] public NumericOptionsParameter MinSpecialChars { get; set; }
            /// <summary>Whether entities locked for editing are released after a delay.</summary>
            [DataMember] public BoolOptionsParameter AutomaticUnlockEntitiesAfterDelay { get; set; }

            /// <summary>
            /// Every parameter is replaced by a new object, so values set earlier on this group are
            /// lost. Each name matches its property, and each property set here must also be
            /// checked in AnyMemberNull, or a stored group lacking it would be kept with a null
            /// parameter.
            /// </summary>
            public override void SetDefaults()
            {
                EnforcePasswordPolicy = new BoolOptionsParameter("EnforcePasswordPolicy", false);
                PasswordMinLength = new NumericOptionsParameter("PasswordMinLength", 8);
                MinDigits = new NumericOptionsParameter("MinDigits", 1);
                MinUppercaseLetters = new NumericOptionsParameter("MinUppercaseLetters", 1);
                MinLowercaseLetters = new NumericOptionsParameter("MinLowercaseLetters", 1);
                MinSpecialChars = new NumericOptionsParameter("MinSpecialChars", 0);
                AutomaticUnlockEntitiesAfterDelay = new BoolOptionsParameter("AutomaticUnlockEntitiesAfterDelay", true);
            }

            /// <summary>
            /// A stored group that lacks only AutomaticUnlockEntitiesAfterDelay gives true here.
            /// Restore then swaps the whole group for defaults, so its stored password rules are
            /// reset as well.
            /// </summary>
            public override bool AnyMemberNull()
            {
                return EnforcePasswordPolicy == null || PasswordMinLength == null || MinDigits == null
                       || MinUppercaseLetters == null || MinLowercaseLetters == null || MinSpecialChars == null
                       || AutomaticUnlockEntitiesAfterDelay == null;
            }
        }

        /// <summary>
        /// Both flags default to false; only the parameter objects are checked for null, not their
        /// values.
        /// </summary>
        [DataContract]
        public class GeneralDefinitionGroup : OptionsParameterGroup
        {
            public static GeneralDefinitionGroup Instance { get; set; } = CreateDefault();

            public static GeneralDefinitionGroup CreateDefault()
            {
                var group = new GeneralDefinitionGroup { Name = "GeneralDefinition" };
                group.SetDefaults();
                return group;
            }

            [DataMember] public BoolOptionsParameter AllowDuplicateName { get; set; }
            [DataMember] public BoolOptionsParameter UniqueCardholderNumberRequired { get; set; }

            public override void SetDefaults()
            {
                AllowDuplicateName = new BoolOptionsParameter("AllowDuplicateName", false);
                UniqueCardholderNumberRequired = new BoolOptionsParameter("UniqueCardholderNumberRequired", false);
            }

            public override bool AnyMemberNull()
            {
                return AllowDuplicateName == null || UniqueCardholderNumberRequired == null;
            }
        }

        [DataContract]
        public class LanguageGroup : OptionsParameterGroup
        {
            /// <summary>
            /// The default chosen language and the only list entry until SetAvailableLanguages
            /// replaces the list.
            /// </summary>
            public const string English = "English";

            public static LanguageGroup Instance { get; set; } = CreateDefault();

            public static LanguageGroup CreateDefault()
            {
                var group = new LanguageGroup { Name = "Language" };
                group.SetDefaults();
                return group;
            }

            /// <summary>The languages that texts can be translated to; its value is the chosen one.</summary>
            [DataMember] public SelectionOptionsParameter TranslateTo { get; set; }

            /// <summary>
            /// The list is replaced, not extended, with duplicates dropped in first-seen order:
            /// English, German, English gives English, German. Distinct compares strings
            /// case-sensitively, so "english" and "English" both stay. The chosen value is left as
            /// it was, whether or not the new list holds it.
            /// </summary>
            public void SetAvailableLanguages(IEnumerable<string> languages)
            {
                TranslateTo.ValuesList = languages.Distinct().ToList();
            }

            public override void SetDefaults()
            {
                // Value and list both start at English, so the default choice is one of the listed
                // languages.
                TranslateTo = new SelectionOptionsParameter("TranslateTo", English);
                TranslateTo.ValuesList.Add(English);
            }

            public override bool AnyMemberNull()
            {
                return TranslateTo == null;
            }
        }

        /// <summary>
        /// Archiving defaults to off; DaysToKeep and SizeOfEachBackup hold 365 and 100000 until
        /// changed.
        /// </summary>
        [DataContract]
        public class JournalArchiveGroup : OptionsParameterGroup
        {
            public static JournalArchiveGroup Instance { get; set; } = CreateDefault();

            public static JournalArchiveGroup CreateDefault()
            {
                var group = new JournalArchiveGroup { Name = "JournalArchive" };
                group.SetDefaults();
                return group;
            }

            [DataMember] public BoolOptionsParameter ArchiveJournal { get; set; }
            [DataMember] public NumericOptionsParameter DaysToKeep { get; set; }
            [DataMember] public NumericOptionsParameter SizeOfEachBackup { get; set; }

            public override void SetDefaults()
            {
                ArchiveJournal = new BoolOptionsParameter("ArchiveJournal", false);
                DaysToKeep = new NumericOptionsParameter("DaysToKeep", 365);
                SizeOfEachBackup = new NumericOptionsParameter("SizeOfEachBackup", 100000);
            }

            public override bool AnyMemberNull()
            {
                return ArchiveJournal == null || DaysToKeep == null || SizeOfEachBackup == null;
            }
        }

        /// <summary>
        /// Both connection strings default to the empty string, not null. AnyMemberNull checks only
        /// the parameter objects, so Restore keeps a group whose strings are empty.
        /// </summary>
        [DataContract]
        public class SqlGroup : OptionsParameterGroup
        {
            public static SqlGroup Instance { get; set; } = CreateDefault();

            public static SqlGroup CreateDefault()
            {
                var group = new SqlGroup { Name = "Sql" };
                group.SetDefaults();
                return group;
            }

            [DataMember] public StringOptionsParameter ConnectionString { get; set; }
            [DataMember] public StringOptionsParameter JournalConnectionString { get; set; }

            public override void SetDefaults()
            {
                ConnectionString = new StringOptionsParameter("ConnectionString", string.Empty);
                JournalConnectionString = new StringOptionsParameter("JournalConnectionString", string.Empty);
            }

            public override bool AnyMemberNull()
            {
                return ConnectionString == null || JournalConnectionString == null;
            }
        }

        /// <summary>
        /// One parameter, so AnyMemberNull is true only when UseGAPB itself is null.
        /// </summary>
        [DataContract]
        public class GapbGroup : OptionsParameterGroup
        {
            public static GapbGroup Instance { get; set; } = CreateDefault();

            public static GapbGroup CreateDefault()
            {
                var group = new GapbGroup { Name = "Gapb" };
                group.SetDefaults();
                return group;
            }

            /// <summary>Global anti-passback.</summary>
            [DataMember] public BoolOptionsParameter UseGAPB { get; set; }

            public override void SetDefaults()
            {
                UseGAPB = new BoolOptionsParameter("UseGAPB", false);
            }

            public override bool AnyMemberNull()
            {
                return UseGAPB == null;
            }
        }

        /// <summary>
        /// The baud rate default comes from the shared Constants value rather than a number written
        /// here.
        /// </summary>
        [DataContract]
        public class CommunicationSettingGroup : OptionsParameterGroup
        {
            public static CommunicationSettingGroup Instance { get; set; } = CreateDefault();

            public static CommunicationSettingGroup CreateDefault()
            {
                var group = new CommunicationSettingGroup { Name = "CommunicationSettings" };
                group.SetDefaults();
                return group;
            }

            [DataMember] public NumericOptionsParameter BaudRate { get; set; }
            [DataMember] public BoolOptionsParameter PassEventsToApi { get; set; }

            public override void SetDefaults()
            {
                BaudRate = new NumericOptionsParameter("BaudRate", Constants.DefaultBaudrate);
                PassEventsToApi = new BoolOptionsParameter("PassEventsToApi", false);
            }

            public override bool AnyMemberNull()
            {
                return BaudRate == null || PassEventsToApi == null;
            }
        }

        /// <summary>
        /// InvalidateTime defaults to DateTime.MinValue, whose time of day is midnight.
        /// InvalidateAction holds the enum as an int, 0 by default, so readers cast it back.
        /// </summary>
        [DataContract]
        public class VisitorGroup : OptionsParameterGroup
        {
            public static VisitorGroup Instance { get; set; } = CreateDefault();

            public static VisitorGroup CreateDefault()
            {
                var group = new VisitorGroup { Name = "Visitor" };
                group.SetDefaults();
                return group;
            }

            /// <summary>Whether visitors are invalidated every day, at the time of day of InvalidateTime.</summary>
            [DataMember] public BoolOptionsParameter HasAutomaticDailyInvalidation { get; set; }
            [DataMember] public DateTimeOptionsParameter InvalidateTime { get; set; }
            /// <summary>What the daily invalidation does with a visitor: a value of the visitors' invalidate-action enum.</summary>
            [DataMember] public NumericOptionsParameter InvalidateAction { get; set; }

            public override void SetDefaults()
            {
                HasAutomaticDailyInvalidation = new BoolOptionsParameter("HasAutomaticDailyInvalidation", false);
                InvalidateTime = new DateTimeOptionsParameter("InvalidateTime", DateTime.MinValue);
                InvalidateAction = new NumericOptionsParameter("InvalidateAction", 0);
            }

            public override bool AnyMemberNull()
            {
                return HasAutomaticDailyInvalidation == null || InvalidateTime == null || InvalidateAction == null;
            }
        }

        /// <summary>
        /// The level is stored as the int of a LogLevelType; a stored number outside that enum
        /// still casts back without error.
        /// </summary>
        [DataContract]
        public class SystemLogGroup : OptionsParameterGroup
        {
            public static SystemLogGroup Instance { get; set; } = CreateDefault();

            public static SystemLogGroup CreateDefault()
            {
                var group = new SystemLogGroup { Name = "SystemLog" };
                group.SetDefaults();
                return group;
            }

            /// <summary>The main server's log level, a LogLevelType value.</summary>
            [DataMember] public NumericOptionsParameter MainServerLogSettingLevel { get; set; }

            public override void SetDefaults()
            {
                MainServerLogSettingLevel = new NumericOptionsParameter("MainServerLogSettingLevel", (int)LogLevelType.INFO);
            }

            public override bool AnyMemberNull()
            {
                return MainServerLogSettingLevel == null;
            }
        }

        /// <summary>
        /// RestartTime defaults to DateTime.MinValue, whose time of day is midnight; nightly
        /// restarts default to off.
        /// </summary>
        [DataContract]
        public class MaintenanceGroup : OptionsParameterGroup
        {
            public static MaintenanceGroup Instance { get; set; } = CreateDefault();

            public static MaintenanceGroup CreateDefault()
            {
                var group = new MaintenanceGroup { Name = "Maintenance" };
                group.SetDefaults();
                return group;
            }

            /// <summary>Whether the services are restarted every night, at the time of day of RestartTime.</summary>
            [DataMember] public BoolOptionsParameter RestartServicesEveryNight { get; set; }
            [DataMember] public DateTimeOptionsParameter RestartTime { get; set; }

            public override void SetDefaults()
            {
                RestartServicesEveryNight = new BoolOptionsParameter("RestartServicesEveryNight", false);
                RestartTime = new DateTimeOptionsParameter("RestartTime", DateTime.MinValue);
            }

            public override bool AnyMemberNull()
            {
                return RestartServicesEveryNight == null || RestartTime == null;
            }
        }

        /// <summary>
        /// SetOptionBoxAndAllGroups resets every group to defaults; FillOrRestoreDefaultFields
        /// keeps each stored group that is complete and replaces only the rest.
        /// </summary>
        public static class OptionDefaultSetter
        {
            /// <summary>Gives the box every group with its default values and makes them the shared instances.</summary>
            public static void SetOptionBoxAndAllGroups(OptionBox box)
            {
                box.Server = ServerGroup.CreateDefault();
                box.GeneralDefinition = GeneralDefinitionGroup.CreateDefault();
                box.Language = LanguageGroup.CreateDefault();
                box.JournalArchive = JournalArchiveGroup.CreateDefault();
                box.Sql = SqlGroup.CreateDefault();
                box.Gapb = GapbGroup.CreateDefault();
                box.CommunicationSettings = CommunicationSettingGroup.CreateDefault();
                box.Visitor = VisitorGroup.CreateDefault();
                box.SystemLog = SystemLogGroup.CreateDefault();
                box.Maintenance = MaintenanceGroup.CreateDefault();
                // Called after all ten groups are assigned, so it sees the new defaults, not the
                // box's earlier groups.
                box.SetSingletonInstances();
            }

            /// <summary>Adds the groups that the box lacks, and the parameters its groups lack, with their default values.</summary>
            public static void FillOrRestoreDefaultFields(OptionBox box)
            {
                // Unlike SetOptionBoxAndAllGroups, this method does not call
                // SetSingletonInstances, so each Instance keeps what it held until a caller
                // updates it.
                box.Server = Restore(box.Server, ServerGroup.CreateDefault);
                box.GeneralDefinition = Restore(box.GeneralDefinition, GeneralDefinitionGroup.CreateDefault);
                box.Language = Restore(box.Language, LanguageGroup.CreateDefault);
                box.JournalArchive = Restore(box.JournalArchive, JournalArchiveGroup.CreateDefault);
                box.Sql = Restore(box.Sql, SqlGroup.CreateDefault);
                box.Gapb = Restore(box.Gapb, GapbGroup.CreateDefault);
                box.CommunicationSettings = Restore(box.CommunicationSettings, CommunicationSettingGroup.CreateDefault);
                box.Visitor = Restore(box.Visitor, VisitorGroup.CreateDefault);
                box.SystemLog = Restore(box.SystemLog, SystemLogGroup.CreateDefault);
                box.Maintenance = Restore(box.Maintenance, MaintenanceGroup.CreateDefault);
            }

            /// <summary>
            /// A null group gives createDefault(); a group with one null parameter also gives a new
            /// default group, dropping its other stored values; a complete group is returned as the
            /// same reference. The factory is passed in so defaults are built only when needed.
            /// </summary>
            private static T Restore<T>(T group, System.Func<T> createDefault) where T : OptionsParameterGroup
            {
                // A group that misses a parameter is replaced by its defaults as a whole.
                return group == null || group.AnyMemberNull() ? createDefault() : group;
            }
        }
    }
}
