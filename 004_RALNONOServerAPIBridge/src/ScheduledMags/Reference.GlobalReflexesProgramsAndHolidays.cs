namespace RALNONO.Server.API.Bridge.ScheduledMags {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlarmZones_GlobalReflexes", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class AlarmZones_GlobalReflexes {
        private System.Guid AlarmZoneUIDField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private GR_Reflex GR_ReflexField;
        
        private string GlobalReflexNameField;
        
        private System.Guid GlobalReflexUIDField;
        
        private InputGroup InputGroupField;
        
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
        public ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public GR_Reflex GR_Reflex {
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
        public InputGroup InputGroup {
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
    [System.Runtime.Serialization.DataContractAttribute(Name="GR_Reflex", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class GR_Reflex {
        private System.Nullable<System.Guid> ActionsGroupUIDField;
        
        private AlarmZones_GlobalReflexes[] AlarmZones_GlobalReflexesField;
        
        private bool AlarmZones_GlobalReflexesIsLoadedField;
        
        private string AssemblyQualifiedNameField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private GR_ActionsGroup GR_ActionsGroupField;
        
        private bool IsActiveField;
        
        private System.Nullable<bool> IsExecutedByControllerField;
        
        private System.Nullable<bool> IsExecutedByPCSoftwareField;
        
        private string NameField;
        
        private System.Guid OwnerSiteUIDField;
        
        private string SerilizedDataField;
        
        private Site SiteField;
        
        private System.Guid UIDField;
        
        private System.Nullable<System.Guid> WeeklyProgramUIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> ActionsGroupUID {
            get {
                return this.ActionsGroupUIDField;
            }
            set {
                this.ActionsGroupUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AlarmZones_GlobalReflexes[] AlarmZones_GlobalReflexes {
            get {
                return this.AlarmZones_GlobalReflexesField;
            }
            set {
                this.AlarmZones_GlobalReflexesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AlarmZones_GlobalReflexesIsLoaded {
            get {
                return this.AlarmZones_GlobalReflexesIsLoadedField;
            }
            set {
                this.AlarmZones_GlobalReflexesIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssemblyQualifiedName {
            get {
                return this.AssemblyQualifiedNameField;
            }
            set {
                this.AssemblyQualifiedNameField = value;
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
        public GR_ActionsGroup GR_ActionsGroup {
            get {
                return this.GR_ActionsGroupField;
            }
            set {
                this.GR_ActionsGroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActive {
            get {
                return this.IsActiveField;
            }
            set {
                this.IsActiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsExecutedByController {
            get {
                return this.IsExecutedByControllerField;
            }
            set {
                this.IsExecutedByControllerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsExecutedByPCSoftware {
            get {
                return this.IsExecutedByPCSoftwareField;
            }
            set {
                this.IsExecutedByPCSoftwareField = value;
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
        public System.Guid OwnerSiteUID {
            get {
                return this.OwnerSiteUIDField;
            }
            set {
                this.OwnerSiteUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SerilizedData {
            get {
                return this.SerilizedDataField;
            }
            set {
                this.SerilizedDataField = value;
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
        public System.Guid UID {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> WeeklyProgramUID {
            get {
                return this.WeeklyProgramUIDField;
            }
            set {
                this.WeeklyProgramUIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GR_ActionsGroup", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class GR_ActionsGroup {
        private Actions_Groups[] Actions_GroupsField;
        
        private bool Actions_GroupsIsLoadedField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private string DescriptionField;
        
        private GR_Reflex[] GR_ReflexField;
        
        private bool GR_ReflexIsLoadedField;
        
        private string NameField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Actions_Groups[] Actions_Groups {
            get {
                return this.Actions_GroupsField;
            }
            set {
                this.Actions_GroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Actions_GroupsIsLoaded {
            get {
                return this.Actions_GroupsIsLoadedField;
            }
            set {
                this.Actions_GroupsIsLoadedField = value;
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
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public GR_Reflex[] GR_Reflex {
            get {
                return this.GR_ReflexField;
            }
            set {
                this.GR_ReflexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GR_ReflexIsLoaded {
            get {
                return this.GR_ReflexIsLoadedField;
            }
            set {
                this.GR_ReflexIsLoadedField = value;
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
        public System.Guid UID {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Actions_Groups", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Actions_Groups {
        private System.Guid ActionUIDField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private GR_Action GR_ActionField;
        
        private GR_ActionsGroup GR_ActionsGroupField;
        
        private System.Guid GroupUIDField;
        
        private bool NotInUseField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ActionUID {
            get {
                return this.ActionUIDField;
            }
            set {
                this.ActionUIDField = value;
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
        public GR_Action GR_Action {
            get {
                return this.GR_ActionField;
            }
            set {
                this.GR_ActionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public GR_ActionsGroup GR_ActionsGroup {
            get {
                return this.GR_ActionsGroupField;
            }
            set {
                this.GR_ActionsGroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid GroupUID {
            get {
                return this.GroupUIDField;
            }
            set {
                this.GroupUIDField = value;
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
    [System.Runtime.Serialization.DataContractAttribute(Name="GR_Action", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class GR_Action {
        private Actions_Groups[] Actions_GroupsField;
        
        private bool Actions_GroupsIsLoadedField;
        
        private string AssemblyQualifiedNameField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private string NameField;
        
        private string SerializedDataField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Actions_Groups[] Actions_Groups {
            get {
                return this.Actions_GroupsField;
            }
            set {
                this.Actions_GroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Actions_GroupsIsLoaded {
            get {
                return this.Actions_GroupsIsLoadedField;
            }
            set {
                this.Actions_GroupsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssemblyQualifiedName {
            get {
                return this.AssemblyQualifiedNameField;
            }
            set {
                this.AssemblyQualifiedNameField = value;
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
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SerializedData {
            get {
                return this.SerializedDataField;
            }
            set {
                this.SerializedDataField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DailyProgram", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class DailyProgram {
        private ObjectChangeTracker ChangeTrackerField;
        
        private Controllers_DailyPrograms[] Controllers_DailyProgramsField;
        
        private bool Controllers_DailyProgramsIsLoadedField;
        
        private string DescriptionField;
        
        private WeeklyProgram[] FridayWeeklyProgramsField;
        
        private bool FridayWeeklyProgramsIsLoadedField;
        
        private WeeklyProgram[] HolidayWeeklyProgramsField;
        
        private bool HolidayWeeklyProgramsIsLoadedField;
        
        private System.DateTime Interval1Field;
        
        private System.DateTime Interval2Field;
        
        private System.DateTime Interval3Field;
        
        private System.DateTime Interval4Field;
        
        private System.DateTime Interval5Field;
        
        private System.DateTime Interval6Field;
        
        private System.DateTime Interval7Field;
        
        private System.DateTime Interval8Field;
        
        private WeeklyProgram[] MondayWeeklyProgramsField;
        
        private bool MondayWeeklyProgramsIsLoadedField;
        
        private string NameField;
        
        private System.Guid OwnerSiteUIDField;
        
        private WeeklyProgram[] SaturdayWeeklyProgramsField;
        
        private bool SaturdayWeeklyProgramsIsLoadedField;
        
        private Site SiteField;
        
        private WeeklyProgram[] Special1WeeklyProgramsField;
        
        private bool Special1WeeklyProgramsIsLoadedField;
        
        private WeeklyProgram[] Special2WeeklyProgramsField;
        
        private bool Special2WeeklyProgramsIsLoadedField;
        
        private WeeklyProgram[] SundayWeeklyProgramsField;
        
        private bool SundayWeeklyProgramsIsLoadedField;
        
        private WeeklyProgram[] ThursdayWeeklyProgramsField;
        
        private bool ThursdayWeeklyProgramsIsLoadedField;
        
        private WeeklyProgram[] TuesdayWeeklyPrograms8Field;
        
        private bool TuesdayWeeklyPrograms8IsLoadedField;
        
        private System.Guid UIDField;
        
        private WeeklyProgram[] WednesdayWeeklyProgramsField;
        
        private bool WednesdayWeeklyProgramsIsLoadedField;
        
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
        public Controllers_DailyPrograms[] Controllers_DailyPrograms {
            get {
                return this.Controllers_DailyProgramsField;
            }
            set {
                this.Controllers_DailyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_DailyProgramsIsLoaded {
            get {
                return this.Controllers_DailyProgramsIsLoadedField;
            }
            set {
                this.Controllers_DailyProgramsIsLoadedField = value;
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
        public WeeklyProgram[] FridayWeeklyPrograms {
            get {
                return this.FridayWeeklyProgramsField;
            }
            set {
                this.FridayWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FridayWeeklyProgramsIsLoaded {
            get {
                return this.FridayWeeklyProgramsIsLoadedField;
            }
            set {
                this.FridayWeeklyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WeeklyProgram[] HolidayWeeklyPrograms {
            get {
                return this.HolidayWeeklyProgramsField;
            }
            set {
                this.HolidayWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HolidayWeeklyProgramsIsLoaded {
            get {
                return this.HolidayWeeklyProgramsIsLoadedField;
            }
            set {
                this.HolidayWeeklyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Interval1 {
            get {
                return this.Interval1Field;
            }
            set {
                this.Interval1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Interval2 {
            get {
                return this.Interval2Field;
            }
            set {
                this.Interval2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Interval3 {
            get {
                return this.Interval3Field;
            }
            set {
                this.Interval3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Interval4 {
            get {
                return this.Interval4Field;
            }
            set {
                this.Interval4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Interval5 {
            get {
                return this.Interval5Field;
            }
            set {
                this.Interval5Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Interval6 {
            get {
                return this.Interval6Field;
            }
            set {
                this.Interval6Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Interval7 {
            get {
                return this.Interval7Field;
            }
            set {
                this.Interval7Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Interval8 {
            get {
                return this.Interval8Field;
            }
            set {
                this.Interval8Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WeeklyProgram[] MondayWeeklyPrograms {
            get {
                return this.MondayWeeklyProgramsField;
            }
            set {
                this.MondayWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MondayWeeklyProgramsIsLoaded {
            get {
                return this.MondayWeeklyProgramsIsLoadedField;
            }
            set {
                this.MondayWeeklyProgramsIsLoadedField = value;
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
        public System.Guid OwnerSiteUID {
            get {
                return this.OwnerSiteUIDField;
            }
            set {
                this.OwnerSiteUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WeeklyProgram[] SaturdayWeeklyPrograms {
            get {
                return this.SaturdayWeeklyProgramsField;
            }
            set {
                this.SaturdayWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SaturdayWeeklyProgramsIsLoaded {
            get {
                return this.SaturdayWeeklyProgramsIsLoadedField;
            }
            set {
                this.SaturdayWeeklyProgramsIsLoadedField = value;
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
        public WeeklyProgram[] Special1WeeklyPrograms {
            get {
                return this.Special1WeeklyProgramsField;
            }
            set {
                this.Special1WeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Special1WeeklyProgramsIsLoaded {
            get {
                return this.Special1WeeklyProgramsIsLoadedField;
            }
            set {
                this.Special1WeeklyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WeeklyProgram[] Special2WeeklyPrograms {
            get {
                return this.Special2WeeklyProgramsField;
            }
            set {
                this.Special2WeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Special2WeeklyProgramsIsLoaded {
            get {
                return this.Special2WeeklyProgramsIsLoadedField;
            }
            set {
                this.Special2WeeklyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WeeklyProgram[] SundayWeeklyPrograms {
            get {
                return this.SundayWeeklyProgramsField;
            }
            set {
                this.SundayWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SundayWeeklyProgramsIsLoaded {
            get {
                return this.SundayWeeklyProgramsIsLoadedField;
            }
            set {
                this.SundayWeeklyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WeeklyProgram[] ThursdayWeeklyPrograms {
            get {
                return this.ThursdayWeeklyProgramsField;
            }
            set {
                this.ThursdayWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ThursdayWeeklyProgramsIsLoaded {
            get {
                return this.ThursdayWeeklyProgramsIsLoadedField;
            }
            set {
                this.ThursdayWeeklyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WeeklyProgram[] TuesdayWeeklyPrograms8 {
            get {
                return this.TuesdayWeeklyPrograms8Field;
            }
            set {
                this.TuesdayWeeklyPrograms8Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TuesdayWeeklyPrograms8IsLoaded {
            get {
                return this.TuesdayWeeklyPrograms8IsLoadedField;
            }
            set {
                this.TuesdayWeeklyPrograms8IsLoadedField = value;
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
        public WeeklyProgram[] WednesdayWeeklyPrograms {
            get {
                return this.WednesdayWeeklyProgramsField;
            }
            set {
                this.WednesdayWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WednesdayWeeklyProgramsIsLoaded {
            get {
                return this.WednesdayWeeklyProgramsIsLoadedField;
            }
            set {
                this.WednesdayWeeklyProgramsIsLoadedField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Holiday", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Holiday {
        private bool AllowInsertSameNameField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private Controllers_Holidays[] Controllers_HolidaysField;
        
        private bool Controllers_HolidaysIsLoadedField;
        
        private string DescriptionField;
        
        private System.DateTime FromDateField;
        
        private byte HolidayTypeField;
        
        private bool IsEachYearField;
        
        private bool IsSharedField;
        
        private string NameField;
        
        private System.Guid OwnerSiteUIDField;
        
        private Site SiteField;
        
        private Site[] SitesField;
        
        private bool SitesIsLoadedField;
        
        private System.DateTime ToDateField;
        
        private System.Guid UIDField;
        
        private byte UpdateStatusField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowInsertSameName {
            get {
                return this.AllowInsertSameNameField;
            }
            set {
                this.AllowInsertSameNameField = value;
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
        public Controllers_Holidays[] Controllers_Holidays {
            get {
                return this.Controllers_HolidaysField;
            }
            set {
                this.Controllers_HolidaysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_HolidaysIsLoaded {
            get {
                return this.Controllers_HolidaysIsLoadedField;
            }
            set {
                this.Controllers_HolidaysIsLoadedField = value;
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
        public System.DateTime FromDate {
            get {
                return this.FromDateField;
            }
            set {
                this.FromDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte HolidayType {
            get {
                return this.HolidayTypeField;
            }
            set {
                this.HolidayTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEachYear {
            get {
                return this.IsEachYearField;
            }
            set {
                this.IsEachYearField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsShared {
            get {
                return this.IsSharedField;
            }
            set {
                this.IsSharedField = value;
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
        public System.Guid OwnerSiteUID {
            get {
                return this.OwnerSiteUIDField;
            }
            set {
                this.OwnerSiteUIDField = value;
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
        public Site[] Sites {
            get {
                return this.SitesField;
            }
            set {
                this.SitesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SitesIsLoaded {
            get {
                return this.SitesIsLoadedField;
            }
            set {
                this.SitesIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ToDate {
            get {
                return this.ToDateField;
            }
            set {
                this.ToDateField = value;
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
        public byte UpdateStatus {
            get {
                return this.UpdateStatusField;
            }
            set {
                this.UpdateStatusField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ManualEvent", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class ManualEvent {
        private string ApiKeyField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private string DescriptionField;
        
        private string NameField;
        
        private System.Guid OwnerSiteUIDField;
        
        private bool ShowOnDashboardField;
        
        private Site SiteField;
        
        private System.Guid UIDField;
        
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
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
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
        public System.Guid OwnerSiteUID {
            get {
                return this.OwnerSiteUIDField;
            }
            set {
                this.OwnerSiteUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowOnDashboard {
            get {
                return this.ShowOnDashboardField;
            }
            set {
                this.ShowOnDashboardField = value;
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
        public System.Guid UID {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
            }
        }
    }
}
