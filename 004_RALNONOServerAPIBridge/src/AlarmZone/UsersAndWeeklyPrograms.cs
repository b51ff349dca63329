namespace RALNONO.Server.API.Bridge.AlarmZone {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="User", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class User {
        
        private System.Guid ApiKeyField;
        
        private RALNONO.Server.API.Bridge.AlarmZone.CardholderPersonalDetail CardholderPersonalDetailField;
        
        private System.Guid CardholderUIDField;
        
        private RALNONO.Server.API.Bridge.AlarmZone.ObjectChangeTracker ChangeTrackerField;
        
        private string CultureNameField;
        
        private string EmailField;
        
        private bool EnableApiField;
        
        private RALNONO.Server.API.Bridge.AlarmZone.InputGroup[] InputGroupsField;
        
        private bool InputGroupsIsLoadedField;
        
        private System.Nullable<short> LastMapLeftField;
        
        private System.Nullable<short> LastMapTopField;
        
        private System.Nullable<System.Guid> LastMapUIDField;
        
        private System.Nullable<decimal> LastMapZoomField;
        
        private byte LastRecentlyUsedCategoryField;
        
        private string PasswordField;
        
        private RALNONO.Server.API.Bridge.AlarmZone.Profile ProfileField;
        
        private System.Guid ProfileUIDField;
        
        private System.Guid UIDField;
        
        private string UserNameField;
        
        private RALNONO.Server.API.Bridge.AlarmZone.Visit[] VisitsField;
        
        private bool VisitsIsLoadedField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ApiKey {
            get {
                return this.ApiKeyField;
            }
            set {
                this.ApiKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.AlarmZone.CardholderPersonalDetail CardholderPersonalDetail {
            get {
                return this.CardholderPersonalDetailField;
            }
            set {
                this.CardholderPersonalDetailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid CardholderUID {
            get {
                return this.CardholderUIDField;
            }
            set {
                this.CardholderUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.AlarmZone.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CultureName {
            get {
                return this.CultureNameField;
            }
            set {
                this.CultureNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Email {
            get {
                return this.EmailField;
            }
            set {
                this.EmailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableApi {
            get {
                return this.EnableApiField;
            }
            set {
                this.EnableApiField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.AlarmZone.InputGroup[] InputGroups {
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
        public System.Nullable<short> LastMapLeft {
            get {
                return this.LastMapLeftField;
            }
            set {
                this.LastMapLeftField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<short> LastMapTop {
            get {
                return this.LastMapTopField;
            }
            set {
                this.LastMapTopField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> LastMapUID {
            get {
                return this.LastMapUIDField;
            }
            set {
                this.LastMapUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> LastMapZoom {
            get {
                return this.LastMapZoomField;
            }
            set {
                this.LastMapZoomField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte LastRecentlyUsedCategory {
            get {
                return this.LastRecentlyUsedCategoryField;
            }
            set {
                this.LastRecentlyUsedCategoryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                this.PasswordField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.AlarmZone.Profile Profile {
            get {
                return this.ProfileField;
            }
            set {
                this.ProfileField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ProfileUID {
            get {
                return this.ProfileUIDField;
            }
            set {
                this.ProfileUIDField = value;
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
        public string UserName {
            get {
                return this.UserNameField;
            }
            set {
                this.UserNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.AlarmZone.Visit[] Visits {
            get {
                return this.VisitsField;
            }
            set {
                this.VisitsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VisitsIsLoaded {
            get {
                return this.VisitsIsLoadedField;
            }
            set {
                this.VisitsIsLoadedField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WeeklyProgram", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class WeeklyProgram {
        
        private RALNONO.Server.API.Bridge.AlarmZone.AccessGroupUnit[] AccessGroupUnitsField;
        
        private bool AccessGroupUnitsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.AlarmZone.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.AlarmZone.Controllers_AccessWeeklyPrograms[] Controllers_AccessWeeklyProgramsField;
        
        private bool Controllers_AccessWeeklyProgramsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.AlarmZone.Controllers_EventWeeklyPrograms[] Controllers_EventWeeklyProgramsField;
        
        private bool Controllers_EventWeeklyProgramsIsLoadedField;
        
        private string DescriptionField;
        
        private System.Guid FriUIDField;
        
        private RALNONO.Server.API.Bridge.AlarmZone.DailyProgram FridayProgramField;
        
        private RALNONO.Server.API.Bridge.AlarmZone.DailyProgram HolidayProgramField;
        
        private System.Guid HolidayUIDField;
        
        private RALNONO.Server.API.Bridge.AlarmZone.InputGroup[] InputGroupsField;
        
        private bool InputGroupsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.AlarmZone.Input[] InputsField;
        
        private bool InputsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.AlarmZone.LocalReflex[] LocalReflexesField;
        
        private bool LocalReflexesIsLoadedField;
        
        private System.Guid MonUIDField;
        
        private RALNONO.Server.API.Bridge.AlarmZone.DailyProgram MondayProgramField;
        
        private string NameField;
        
        private RALNONO.Server.API.Bridge.AlarmZone.Output[] OutputsField;
        
        private bool OutputsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.AlarmZone.Reader[] ReadersField;
        
        private bool ReadersIsLoadedField;
        
        private System.Guid SatUIDField;
        
        private RALNONO.Server.API.Bridge.AlarmZone.DailyProgram SaturdayProgramField;
        
        private RALNONO.Server.API.Bridge.AlarmZone.ScheduledAdditionalReader[] ScheduledAdditionalReadersField;
        
        private bool ScheduledAdditionalReadersIsLoadedField;
        
        private RALNONO.Server.API.Bridge.AlarmZone.DailyProgram Special1ProgramField;
        
        private System.Guid Special1UIDField;
        
        private RALNONO.Server.API.Bridge.AlarmZone.DailyProgram Special2ProgramField;
        
        private System.Guid Special2UIDField;
        
        private System.Guid SunUIDField;
        
        private RALNONO.Server.API.Bridge.AlarmZone.DailyProgram SundayProgramField;
        
        private System.Guid ThuUIDField;
        
        private RALNONO.Server.API.Bridge.AlarmZone.DailyProgram ThursdayProgramField;
        
        private System.Guid TueUIDField;
        
        private RALNONO.Server.API.Bridge.AlarmZone.DailyProgram TuesdayProgramField;
        
        private System.Guid UIDField;
        
        private System.Guid WedUIDField;
        
        private RALNONO.Server.API.Bridge.AlarmZone.DailyProgram WednesdayProgramField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.AlarmZone.AccessGroupUnit[] AccessGroupUnits {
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
        public RALNONO.Server.API.Bridge.AlarmZone.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.AlarmZone.Controllers_AccessWeeklyPrograms[] Controllers_AccessWeeklyPrograms {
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
        public RALNONO.Server.API.Bridge.AlarmZone.Controllers_EventWeeklyPrograms[] Controllers_EventWeeklyPrograms {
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
        public RALNONO.Server.API.Bridge.AlarmZone.DailyProgram FridayProgram {
            get {
                return this.FridayProgramField;
            }
            set {
                this.FridayProgramField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.AlarmZone.DailyProgram HolidayProgram {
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
        public RALNONO.Server.API.Bridge.AlarmZone.InputGroup[] InputGroups {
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
        public RALNONO.Server.API.Bridge.AlarmZone.Input[] Inputs {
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
        public RALNONO.Server.API.Bridge.AlarmZone.LocalReflex[] LocalReflexes {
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
        public RALNONO.Server.API.Bridge.AlarmZone.DailyProgram MondayProgram {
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
        public RALNONO.Server.API.Bridge.AlarmZone.Output[] Outputs {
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
        public RALNONO.Server.API.Bridge.AlarmZone.Reader[] Readers {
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
        public RALNONO.Server.API.Bridge.AlarmZone.DailyProgram SaturdayProgram {
            get {
                return this.SaturdayProgramField;
            }
            set {
                this.SaturdayProgramField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.AlarmZone.ScheduledAdditionalReader[] ScheduledAdditionalReaders {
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
        public RALNONO.Server.API.Bridge.AlarmZone.DailyProgram Special1Program {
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
        public RALNONO.Server.API.Bridge.AlarmZone.DailyProgram Special2Program {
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
        public RALNONO.Server.API.Bridge.AlarmZone.DailyProgram SundayProgram {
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
        public RALNONO.Server.API.Bridge.AlarmZone.DailyProgram ThursdayProgram {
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
        public RALNONO.Server.API.Bridge.AlarmZone.DailyProgram TuesdayProgram {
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
        public RALNONO.Server.API.Bridge.AlarmZone.DailyProgram WednesdayProgram {
            get {
                return this.WednesdayProgramField;
            }
            set {
                this.WednesdayProgramField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlarmZones_GlobalReflexes", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class AlarmZones_GlobalReflexes {
        
        private System.Guid AlarmZoneUIDField;
        
        private RALNONO.Server.API.Bridge.AlarmZone.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.AlarmZone.GR_Reflex GR_ReflexField;
        
        private string GlobalReflexNameField;
        
        private System.Guid GlobalReflexUIDField;
        
        private RALNONO.Server.API.Bridge.AlarmZone.InputGroup InputGroupField;
        
        private bool NotInUseField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid AlarmZoneUID {
            get {
                return this.AlarmZoneUIDField;
            }
            set {
                this.AlarmZoneUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.AlarmZone.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.AlarmZone.GR_Reflex GR_Reflex {
            get {
                return this.GR_ReflexField;
            }
            set {
                this.GR_ReflexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GlobalReflexName {
            get {
                return this.GlobalReflexNameField;
            }
            set {
                this.GlobalReflexNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid GlobalReflexUID {
            get {
                return this.GlobalReflexUIDField;
            }
            set {
                this.GlobalReflexUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.AlarmZone.InputGroup InputGroup {
            get {
                return this.InputGroupField;
            }
            set {
                this.InputGroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotInUse {
            get {
                return this.NotInUseField;
            }
            set {
                this.NotInUseField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Controllers_InputGroups", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Controllers_InputGroups {
        
        private RALNONO.Server.API.Bridge.AlarmZone.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.AlarmZone.Controller ControllerField;
        
        private System.Guid ControllerUIDField;
        
        private RALNONO.Server.API.Bridge.AlarmZone.InputGroup InputGroupField;
        
        private System.Guid InputGroupUIDField;
        
        private bool IsDepoloyedField;
        
        private short MemoryLocationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.AlarmZone.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.AlarmZone.Controller Controller {
            get {
                return this.ControllerField;
            }
            set {
                this.ControllerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ControllerUID {
            get {
                return this.ControllerUIDField;
            }
            set {
                this.ControllerUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.AlarmZone.InputGroup InputGroup {
            get {
                return this.InputGroupField;
            }
            set {
                this.InputGroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid InputGroupUID {
            get {
                return this.InputGroupUIDField;
            }
            set {
                this.InputGroupUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDepoloyed {
            get {
                return this.IsDepoloyedField;
            }
            set {
                this.IsDepoloyedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short MemoryLocation {
            get {
                return this.MemoryLocationField;
            }
            set {
                this.MemoryLocationField = value;
            }
        }
    }
}
