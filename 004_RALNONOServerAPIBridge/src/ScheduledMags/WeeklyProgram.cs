namespace RALNONO.Server.API.Bridge.ScheduledMags {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WeeklyProgram", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class WeeklyProgram {

        private AccessGroupUnit[] AccessGroupUnitsField;

        private bool AccessGroupUnitsIsLoadedField;

        private string ApiKeyField;

        private ObjectChangeTracker ChangeTrackerField;

        private Controllers_AccessWeeklyPrograms[] Controllers_AccessWeeklyProgramsField;

        private bool Controllers_AccessWeeklyProgramsIsLoadedField;

        private Controllers_EventWeeklyPrograms[] Controllers_EventWeeklyProgramsField;

        private bool Controllers_EventWeeklyProgramsIsLoadedField;

        private string DescriptionField;

        private System.Guid FriUIDField;

        private DailyProgram FridayProgramField;

        private DailyProgram HolidayProgramField;

        private System.Guid HolidayUIDField;

        private InputGroup[] InputGroupsField;

        private bool InputGroupsIsLoadedField;

        private Input[] InputsField;

        private bool InputsIsLoadedField;

        private LocalReflex[] LocalReflexesField;

        private bool LocalReflexesIsLoadedField;

        private System.Guid MonUIDField;

        private DailyProgram MondayProgramField;

        private string NameField;

        private Output[] OutputsField;

        private bool OutputsIsLoadedField;

        private System.Guid OwnerSiteUIDField;

        private Reader[] ReadersField;

        private bool ReadersIsLoadedField;

        private System.Guid SatUIDField;

        private DailyProgram SaturdayProgramField;

        private ScheduledAdditionalReader[] ScheduledAdditionalReadersField;

        private bool ScheduledAdditionalReadersIsLoadedField;

        private Site SiteField;

        private DailyProgram Special1ProgramField;

        private System.Guid Special1UIDField;

        private DailyProgram Special2ProgramField;

        private System.Guid Special2UIDField;

        private System.Guid SunUIDField;

        private DailyProgram SundayProgramField;

        private System.Guid ThuUIDField;

        private DailyProgram ThursdayProgramField;

        private System.Guid TueUIDField;

        private DailyProgram TuesdayProgramField;

        private System.Guid UIDField;

        private System.Guid WedUIDField;

        private DailyProgram WednesdayProgramField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public AccessGroupUnit[] AccessGroupUnits {
            get {
                return this.AccessGroupUnitsField;
            }
            set {
                this.AccessGroupUnitsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AccessGroupUnitsIsLoaded {
            get {
                return this.AccessGroupUnitsIsLoadedField;
            }
            set {
                this.AccessGroupUnitsIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApiKey {
            get {
                return this.ApiKeyField;
            }
            set {
                this.ApiKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Controllers_AccessWeeklyPrograms[] Controllers_AccessWeeklyPrograms {
            get {
                return this.Controllers_AccessWeeklyProgramsField;
            }
            set {
                this.Controllers_AccessWeeklyProgramsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_AccessWeeklyProgramsIsLoaded {
            get {
                return this.Controllers_AccessWeeklyProgramsIsLoadedField;
            }
            set {
                this.Controllers_AccessWeeklyProgramsIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Controllers_EventWeeklyPrograms[] Controllers_EventWeeklyPrograms {
            get {
                return this.Controllers_EventWeeklyProgramsField;
            }
            set {
                this.Controllers_EventWeeklyProgramsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_EventWeeklyProgramsIsLoaded {
            get {
                return this.Controllers_EventWeeklyProgramsIsLoadedField;
            }
            set {
                this.Controllers_EventWeeklyProgramsIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid FriUID {
            get {
                return this.FriUIDField;
            }
            set {
                this.FriUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DailyProgram FridayProgram {
            get {
                return this.FridayProgramField;
            }
            set {
                this.FridayProgramField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DailyProgram HolidayProgram {
            get {
                return this.HolidayProgramField;
            }
            set {
                this.HolidayProgramField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid HolidayUID {
            get {
                return this.HolidayUIDField;
            }
            set {
                this.HolidayUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public InputGroup[] InputGroups {
            get {
                return this.InputGroupsField;
            }
            set {
                this.InputGroupsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InputGroupsIsLoaded {
            get {
                return this.InputGroupsIsLoadedField;
            }
            set {
                this.InputGroupsIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Input[] Inputs {
            get {
                return this.InputsField;
            }
            set {
                this.InputsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InputsIsLoaded {
            get {
                return this.InputsIsLoadedField;
            }
            set {
                this.InputsIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public LocalReflex[] LocalReflexes {
            get {
                return this.LocalReflexesField;
            }
            set {
                this.LocalReflexesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LocalReflexesIsLoaded {
            get {
                return this.LocalReflexesIsLoadedField;
            }
            set {
                this.LocalReflexesIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid MonUID {
            get {
                return this.MonUIDField;
            }
            set {
                this.MonUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DailyProgram MondayProgram {
            get {
                return this.MondayProgramField;
            }
            set {
                this.MondayProgramField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Output[] Outputs {
            get {
                return this.OutputsField;
            }
            set {
                this.OutputsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OutputsIsLoaded {
            get {
                return this.OutputsIsLoadedField;
            }
            set {
                this.OutputsIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid OwnerSiteUID {
            get {
                return this.OwnerSiteUIDField;
            }
            set {
                this.OwnerSiteUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Reader[] Readers {
            get {
                return this.ReadersField;
            }
            set {
                this.ReadersField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReadersIsLoaded {
            get {
                return this.ReadersIsLoadedField;
            }
            set {
                this.ReadersIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid SatUID {
            get {
                return this.SatUIDField;
            }
            set {
                this.SatUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DailyProgram SaturdayProgram {
            get {
                return this.SaturdayProgramField;
            }
            set {
                this.SaturdayProgramField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScheduledAdditionalReader[] ScheduledAdditionalReaders {
            get {
                return this.ScheduledAdditionalReadersField;
            }
            set {
                this.ScheduledAdditionalReadersField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ScheduledAdditionalReadersIsLoaded {
            get {
                return this.ScheduledAdditionalReadersIsLoadedField;
            }
            set {
                this.ScheduledAdditionalReadersIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Site Site {
            get {
                return this.SiteField;
            }
            set {
                this.SiteField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DailyProgram Special1Program {
            get {
                return this.Special1ProgramField;
            }
            set {
                this.Special1ProgramField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Special1UID {
            get {
                return this.Special1UIDField;
            }
            set {
                this.Special1UIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DailyProgram Special2Program {
            get {
                return this.Special2ProgramField;
            }
            set {
                this.Special2ProgramField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Special2UID {
            get {
                return this.Special2UIDField;
            }
            set {
                this.Special2UIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid SunUID {
            get {
                return this.SunUIDField;
            }
            set {
                this.SunUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DailyProgram SundayProgram {
            get {
                return this.SundayProgramField;
            }
            set {
                this.SundayProgramField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ThuUID {
            get {
                return this.ThuUIDField;
            }
            set {
                this.ThuUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DailyProgram ThursdayProgram {
            get {
                return this.ThursdayProgramField;
            }
            set {
                this.ThursdayProgramField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid TueUID {
            get {
                return this.TueUIDField;
            }
            set {
                this.TueUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DailyProgram TuesdayProgram {
            get {
                return this.TuesdayProgramField;
            }
            set {
                this.TuesdayProgramField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid WedUID {
            get {
                return this.WedUIDField;
            }
            set {
                this.WedUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DailyProgram WednesdayProgram {
            get {
                return this.WednesdayProgramField;
            }
            set {
                this.WednesdayProgramField = value;
            }
        }
    }
}
