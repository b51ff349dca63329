namespace RALNONO.Server.API.Bridge.Cardholders {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LocalReflex", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class LocalReflex {
        
        private System.Nullable<byte> ActionTypeField;
        
        private System.Nullable<int> ActivationDelayField;
        
        private string ApiKeyField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private Controller ControllerField;
        
        private System.Guid ControllerUIDField;
        
        private System.Collections.Generic.List<Controllers_Reflexes> Controllers_ReflexesField;
        
        private bool Controllers_ReflexesIsLoadedField;
        
        private string DescriptionField;
        
        private Input InputField;
        
        private System.Nullable<byte> InputStatusTypeField;
        
        private System.Guid InputUIDField;
        
        private bool IsActionTypeToggleField;
        
        private bool IsInputWPUsedField;
        
        private System.Collections.Generic.List<LocalReflexes_Outputs> LocalReflexes_OutputsField;
        
        private bool LocalReflexes_OutputsIsLoadedField;
        
        private string NameField;
        
        private System.Guid UIDField;
        
        private byte UpdateStatusField;
        
        private WeeklyProgram WeeklyProgramField;
        
        private System.Nullable<System.Guid> WeeklyProgramUIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> ActionType {
            get {
                return this.ActionTypeField;
            }
            set {
                this.ActionTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ActivationDelay {
            get {
                return this.ActivationDelayField;
            }
            set {
                this.ActivationDelayField = value;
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
        public Controller Controller {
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
        public System.Collections.Generic.List<Controllers_Reflexes> Controllers_Reflexes {
            get {
                return this.Controllers_ReflexesField;
            }
            set {
                this.Controllers_ReflexesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_ReflexesIsLoaded {
            get {
                return this.Controllers_ReflexesIsLoadedField;
            }
            set {
                this.Controllers_ReflexesIsLoadedField = value;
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
        public Input Input {
            get {
                return this.InputField;
            }
            set {
                this.InputField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> InputStatusType {
            get {
                return this.InputStatusTypeField;
            }
            set {
                this.InputStatusTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid InputUID {
            get {
                return this.InputUIDField;
            }
            set {
                this.InputUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActionTypeToggle {
            get {
                return this.IsActionTypeToggleField;
            }
            set {
                this.IsActionTypeToggleField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsInputWPUsed {
            get {
                return this.IsInputWPUsedField;
            }
            set {
                this.IsInputWPUsedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<LocalReflexes_Outputs> LocalReflexes_Outputs {
            get {
                return this.LocalReflexes_OutputsField;
            }
            set {
                this.LocalReflexes_OutputsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LocalReflexes_OutputsIsLoaded {
            get {
                return this.LocalReflexes_OutputsIsLoadedField;
            }
            set {
                this.LocalReflexes_OutputsIsLoadedField = value;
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte UpdateStatus {
            get {
                return this.UpdateStatusField;
            }
            set {
                this.UpdateStatusField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public WeeklyProgram WeeklyProgram {
            get {
                return this.WeeklyProgramField;
            }
            set {
                this.WeeklyProgramField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Output", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Output {
        
        private System.Collections.Generic.List<AccessGroupUnit> AccessGroupUnitsField;
        
        private bool AccessGroupUnitsIsLoadedField;
        
        private string ApiKeyField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private byte ConstantStateField;
        
        private Controller ControllerField;
        
        private short ControllerTypeNumberField;
        
        private System.Guid ControllerUIDField;
        
        private string DescriptionField;
        
        private System.Collections.Generic.List<Reader> FirstOutputReadersField;
        
        private bool FirstOutputReadersIsLoadedField;
        
        private bool IsSharedField;
        
        private System.Collections.Generic.List<LiftLocalReflexes_Outputs> LiftLocalReflexes_OutputsField;
        
        private bool LiftLocalReflexes_OutputsIsLoadedField;
        
        private System.Nullable<System.Guid> LiftReaderUIDField;
        
        private System.Collections.Generic.List<LocalReflexes_Outputs> LocalReflexes_OutputsField;
        
        private bool LocalReflexes_OutputsIsLoadedField;
        
        private System.Collections.Generic.List<Reader> MotorizedRelayReadersField;
        
        private bool MotorizedRelayReadersIsLoadedField;
        
        private string NameField;
        
        private short NumberField;
        
        private System.Guid OwnerSiteUIDField;
        
        private Reader ReaderField;
        
        private int ReaderFunctionIDsField;
        
        private System.Collections.Generic.List<string> RelatedUIDsField;
        
        private System.Collections.Generic.List<Reader> SecondOutputReadersField;
        
        private bool SecondOutputReadersIsLoadedField;
        
        private string SelfControllerNameField;
        
        private string SelfNetworkNameField;
        
        private string SelfReaderNameField;
        
        private string SelfSiteNameField;
        
        private Site SiteField;
        
        private System.Collections.Generic.List<Site> SitesField;
        
        private bool SitesIsLoadedField;
        
        private System.Guid UIDField;
        
        private byte UpdateStatusField;
        
        private WeeklyProgram WeeklyProgramField;
        
        private System.Nullable<System.Guid> WeeklyProgramUIDField;
        
        private bool WithSharedSitesField;
        
        private string WrongDataInfoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<AccessGroupUnit> AccessGroupUnits {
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
        public byte ConstantState {
            get {
                return this.ConstantStateField;
            }
            set {
                this.ConstantStateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Controller Controller {
            get {
                return this.ControllerField;
            }
            set {
                this.ControllerField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public short ControllerTypeNumber {
            get {
                return this.ControllerTypeNumberField;
            }
            set {
                this.ControllerTypeNumberField = value;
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
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Reader> FirstOutputReaders {
            get {
                return this.FirstOutputReadersField;
            }
            set {
                this.FirstOutputReadersField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FirstOutputReadersIsLoaded {
            get {
                return this.FirstOutputReadersIsLoadedField;
            }
            set {
                this.FirstOutputReadersIsLoadedField = value;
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
        public System.Collections.Generic.List<LiftLocalReflexes_Outputs> LiftLocalReflexes_Outputs {
            get {
                return this.LiftLocalReflexes_OutputsField;
            }
            set {
                this.LiftLocalReflexes_OutputsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LiftLocalReflexes_OutputsIsLoaded {
            get {
                return this.LiftLocalReflexes_OutputsIsLoadedField;
            }
            set {
                this.LiftLocalReflexes_OutputsIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> LiftReaderUID {
            get {
                return this.LiftReaderUIDField;
            }
            set {
                this.LiftReaderUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<LocalReflexes_Outputs> LocalReflexes_Outputs {
            get {
                return this.LocalReflexes_OutputsField;
            }
            set {
                this.LocalReflexes_OutputsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LocalReflexes_OutputsIsLoaded {
            get {
                return this.LocalReflexes_OutputsIsLoadedField;
            }
            set {
                this.LocalReflexes_OutputsIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Reader> MotorizedRelayReaders {
            get {
                return this.MotorizedRelayReadersField;
            }
            set {
                this.MotorizedRelayReadersField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MotorizedRelayReadersIsLoaded {
            get {
                return this.MotorizedRelayReadersIsLoadedField;
            }
            set {
                this.MotorizedRelayReadersIsLoadedField = value;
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
        public short Number {
            get {
                return this.NumberField;
            }
            set {
                this.NumberField = value;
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
        public Reader Reader {
            get {
                return this.ReaderField;
            }
            set {
                this.ReaderField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ReaderFunctionIDs {
            get {
                return this.ReaderFunctionIDsField;
            }
            set {
                this.ReaderFunctionIDsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<string> RelatedUIDs {
            get {
                return this.RelatedUIDsField;
            }
            set {
                this.RelatedUIDsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Reader> SecondOutputReaders {
            get {
                return this.SecondOutputReadersField;
            }
            set {
                this.SecondOutputReadersField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SecondOutputReadersIsLoaded {
            get {
                return this.SecondOutputReadersIsLoadedField;
            }
            set {
                this.SecondOutputReadersIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfControllerName {
            get {
                return this.SelfControllerNameField;
            }
            set {
                this.SelfControllerNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfNetworkName {
            get {
                return this.SelfNetworkNameField;
            }
            set {
                this.SelfNetworkNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfReaderName {
            get {
                return this.SelfReaderNameField;
            }
            set {
                this.SelfReaderNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfSiteName {
            get {
                return this.SelfSiteNameField;
            }
            set {
                this.SelfSiteNameField = value;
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
        public System.Collections.Generic.List<Site> Sites {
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public WeeklyProgram WeeklyProgram {
            get {
                return this.WeeklyProgramField;
            }
            set {
                this.WeeklyProgramField = value;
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WithSharedSites {
            get {
                return this.WithSharedSitesField;
            }
            set {
                this.WithSharedSitesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WrongDataInfo {
            get {
                return this.WrongDataInfoField;
            }
            set {
                this.WrongDataInfoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WeeklyProgram", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class WeeklyProgram {
        
        private System.Collections.Generic.List<AccessGroupUnit> AccessGroupUnitsField;
        
        private bool AccessGroupUnitsIsLoadedField;
        
        private string ApiKeyField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private System.Collections.Generic.List<Controllers_AccessWeeklyPrograms> Controllers_AccessWeeklyProgramsField;
        
        private bool Controllers_AccessWeeklyProgramsIsLoadedField;
        
        private System.Collections.Generic.List<Controllers_EventWeeklyPrograms> Controllers_EventWeeklyProgramsField;
        
        private bool Controllers_EventWeeklyProgramsIsLoadedField;
        
        private string DescriptionField;
        
        private System.Guid FriUIDField;
        
        private DailyProgram FridayProgramField;
        
        private DailyProgram HolidayProgramField;
        
        private System.Guid HolidayUIDField;
        
        private System.Collections.Generic.List<InputGroup> InputGroupsField;
        
        private bool InputGroupsIsLoadedField;
        
        private System.Collections.Generic.List<Input> InputsField;
        
        private bool InputsIsLoadedField;
        
        private System.Collections.Generic.List<LocalReflex> LocalReflexesField;
        
        private bool LocalReflexesIsLoadedField;
        
        private System.Guid MonUIDField;
        
        private DailyProgram MondayProgramField;
        
        private string NameField;
        
        private System.Collections.Generic.List<Output> OutputsField;
        
        private bool OutputsIsLoadedField;
        
        private System.Guid OwnerSiteUIDField;
        
        private System.Collections.Generic.List<Reader> ReadersField;
        
        private bool ReadersIsLoadedField;
        
        private System.Collections.Generic.List<string> RelatedUIDsField;
        
        private System.Guid SatUIDField;
        
        private DailyProgram SaturdayProgramField;
        
        private System.Collections.Generic.List<ScheduledAdditionalReader> ScheduledAdditionalReadersField;
        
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
        public System.Collections.Generic.List<AccessGroupUnit> AccessGroupUnits {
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
        public System.Collections.Generic.List<Controllers_AccessWeeklyPrograms> Controllers_AccessWeeklyPrograms {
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
        public System.Collections.Generic.List<Controllers_EventWeeklyPrograms> Controllers_EventWeeklyPrograms {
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
        public System.Collections.Generic.List<InputGroup> InputGroups {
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
        public System.Collections.Generic.List<Input> Inputs {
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
        public System.Collections.Generic.List<LocalReflex> LocalReflexes {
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
        public System.Collections.Generic.List<Output> Outputs {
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
        public System.Collections.Generic.List<Reader> Readers {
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
        public System.Collections.Generic.List<string> RelatedUIDs {
            get {
                return this.RelatedUIDsField;
            }
            set {
                this.RelatedUIDsField = value;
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
        public System.Collections.Generic.List<ScheduledAdditionalReader> ScheduledAdditionalReaders {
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
