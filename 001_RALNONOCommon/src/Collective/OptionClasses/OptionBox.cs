// The server's options: one member per option group, stored in the database and handed to clients.
using System.Linq;
using System.Runtime.Serialization;
using RALNONO.Common.Collective.OptionClasses.OptionParameters;

namespace RALNONO.Common.Collective.OptionClasses
{
    [DataContract]
    public class OptionBox
    {
        [DataMember] public UsedOptionClasses.ServerGroup Server { get; set; }
        [DataMember] public UsedOptionClasses.GeneralDefinitionGroup GeneralDefinition { get; set; }
        [DataMember] public UsedOptionClasses.LanguageGroup Language { get; set; }
        [DataMember] public UsedOptionClasses.JournalArchiveGroup JournalArchive { get; set; }
        [DataMember] public UsedOptionClasses.SqlGroup Sql { get; set; }
        [DataMember] public UsedOptionClasses.GapbGroup Gapb { get; set; }
        [DataMember] public UsedOptionClasses.CommunicationSettingGroup CommunicationSettings { get; set; }
        [DataMember] public UsedOptionClasses.VisitorGroup Visitor { get; set; }
        [DataMember] public UsedOptionClasses.SystemLogGroup SystemLog { get; set; }
        [DataMember] public UsedOptionClasses.MaintenanceGroup Maintenance { get; set; }

        /// <summary>
        /// Built anew on each read from the ten group properties, in declaration order; a missing
        /// group shows up as a null entry, which AnyMemberNull and CheckNamespaces test.
        /// </summary>
        private OptionsParameterGroup[] Groups
        {
            get { return new OptionsParameterGroup[] { Server, GeneralDefinition, Language, JournalArchive, Sql, Gapb, CommunicationSettings, Visitor, SystemLog, Maintenance }; }
        }

        /// <summary>Makes this box's groups the shared instances that the server reads.</summary>
        public void SetSingletonInstances()
        {
            // Each group is copied only when present, so a box that lacks a group keeps that
            // group's earlier shared instance rather than clearing it.
            if (Server != null) UsedOptionClasses.ServerGroup.Instance = Server;
            if (GeneralDefinition != null) UsedOptionClasses.GeneralDefinitionGroup.Instance = GeneralDefinition;
            if (Language != null) UsedOptionClasses.LanguageGroup.Instance = Language;
            if (JournalArchive != null) UsedOptionClasses.JournalArchiveGroup.Instance = JournalArchive;
            if (Sql != null) UsedOptionClasses.SqlGroup.Instance = Sql;
            if (Gapb != null) UsedOptionClasses.GapbGroup.Instance = Gapb;
            if (CommunicationSettings != null) UsedOptionClasses.CommunicationSettingGroup.Instance = CommunicationSettings;
            if (Visitor != null) UsedOptionClasses.VisitorGroup.Instance = Visitor;
            if (SystemLog != null) UsedOptionClasses.SystemLogGroup.Instance = SystemLog;
            if (Maintenance != null) UsedOptionClasses.MaintenanceGroup.Instance = Maintenance;
        }

        /// <summary>Fills this box with the shared instances.</summary>
        public void FillBoxWithSingletonInstances()
        {
            // Copies without null checks, so a shared instance that was never set leaves the
            // matching member null, and AnyMemberNull then reports true.
            Server = UsedOptionClasses.ServerGroup.Instance;
            GeneralDefinition = UsedOptionClasses.GeneralDefinitionGroup.Instance;
            Language = UsedOptionClasses.LanguageGroup.Instance;
            JournalArchive = UsedOptionClasses.JournalArchiveGroup.Instance;
            Sql = UsedOptionClasses.SqlGroup.Instance;
            Gapb = UsedOptionClasses.GapbGroup.Instance;
            CommunicationSettings = UsedOptionClasses.CommunicationSettingGroup.Instance;
            Visitor = UsedOptionClasses.VisitorGroup.Instance;
            SystemLog = UsedOptionClasses.SystemLogGroup.Instance;
            Maintenance = UsedOptionClasses.MaintenanceGroup.Instance;
        }

        /// <summary>True when a group, or a parameter of a group, is missing.</summary>
        public bool AnyMemberNull()
        {
            // The null test runs first, so a missing group makes the result true without any call
            // on it; otherwise one group with a missing parameter is enough.
            return Groups.Any(g => g == null || g.AnyMemberNull());
        }

        /// <summary>True when the box read from a file holds every group of this version.</summary>
        public bool CheckNamespaces()
        {
            // Tests only that each group exists; unlike AnyMemberNull, it still returns true when
            // a present group lacks a parameter.
            return Groups.All(g => g != null);
        }

        /// <summary>Keeps English once in the list of translation languages.</summary>
        public void RemoveRedondantEnglishOption()
        {
            // Returns with nothing done when the language group, its TranslateTo parameter or that
            // parameter's list is missing.
            if (Language?.TranslateTo?.ValuesList == null)
            {
                return;
            }
            // Distinct drops every repeated name, not only English, and keeps first occurrences in
            // order with case-sensitive matching: English, French, English becomes English,
            // French. The list is replaced by a new one.
            Language.TranslateTo.ValuesList = Language.TranslateTo.ValuesList.Distinct().ToList();
        }

        /// <summary>Makes the given language the default (and current) value of the parameter.</summary>
        public void SetDefaultValueForLanguage(string languageName, SelectionOptionsParameter parameter)
        {
            // Needs the parameter and its ValuesList to be non-null; the name is added only when
            // absent, compared case-sensitively, so the list gets no repeat.
            if (!parameter.ValuesList.Contains(languageName))
            {
                parameter.ValuesList.Add(languageName);
            }
            // Setting both means FinalValue, which returns Value, yields the language at once.
            parameter.DefaultValue = languageName;
            parameter.Value = languageName;
        }
    }
}
