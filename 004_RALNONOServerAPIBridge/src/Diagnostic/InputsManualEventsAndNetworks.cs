namespace RALNONO.Server.API.Bridge.Diagnostic {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Input", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ExtendedInputInfo))]
    public class Input : object{
        private byte AlarmPriorityField;
        
        private AlarmState[] AlarmStatesField;
        
        private bool AlarmStatesIsLoadedField;
        
        private string ApiKeyField;
        
        private System.Nullable<System.Guid> CameraUIDField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private Controller ControllerField;
        
        private short ControllerTypeNumberField;
        
        private System.Guid ControllerUIDField;
        
        private System.Nullable<int> DelayTimeField;
        
        private System.Nullable<byte> DelayTypeField;
        
        private string DescriprionField;
        
        private Reader[] DoorAlarmInputReadersField;
        
        private bool DoorAlarmInputReadersIsLoadedField;
        
        private Reader[] DoorControlInput1ReadersField;
        
        private bool DoorControlInput1ReadersIsLoadedField;
        
        private Reader[] DoorControlInput2ReadersField;
        
        private bool DoorControlInput2ReadersIsLoadedField;
        
        private InputGroup InputGroupField;
        
        private System.Nullable<System.Guid> InputGroupUIDField;
        
        private Reader[] InputRemoteReadersField;
        
        private bool InputRemoteReadersIsLoadedField;
        
        private byte InputTypeField;
        
        private string InstructionsField;
        
        private bool IsArmField;
        
        private bool IsBypassedField;
        
        private bool IsGalaxyField;
        
        private bool IsNewField;
        
        private bool IsSharedField;
        
        private System.Nullable<System.DateTime> LastEventDateField;
        
        private System.Nullable<int> LastEventDelayedField;
        
        private System.Nullable<int> LastEventTypeField;
        
        private System.Nullable<byte> LatestActionField;
        
        private LocalReflex[] LocalReflexesField;
        
        private bool LocalReflexesIsLoadedField;
        
        private Reader[] MotorizedInputReadersField;
        
        private bool MotorizedInputReadersIsLoadedField;
        
        private string NameField;
        
        private int NumberField;
        
        private byte OmittedField;
        
        private System.Guid OwnerSiteUIDField;
        
        private byte PhysicalStateField;
        
        private string[] RelatedUIDsField;
        
        private string SelfAlarmZoneNameField;
        
        private string SelfControllerNameField;
        
        private string SelfNetworkNameField;
        
        private string SelfSiteNameField;
        
        private string SelfWeeklyProgramNameField;
        
        private Site SiteField;
        
        private Site[] SitesField;
        
        private bool SitesIsLoadedField;
        
        private byte StatusTypeField;
        
        private System.Guid UIDField;
        
        private byte UpdateStatusField;
        
        private WeeklyProgram WeeklyProgramField;
        
        private System.Nullable<System.Guid> WeeklyProgramUIDField;
        
        private bool WithSharedSitesField;
        
        private string WrongDataInfoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte AlarmPriority {
            get {
                return this.AlarmPriorityField;
            }
            set {
                this.AlarmPriorityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AlarmState[] AlarmStates {
            get {
                return this.AlarmStatesField;
            }
            set {
                this.AlarmStatesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AlarmStatesIsLoaded {
            get {
                return this.AlarmStatesIsLoadedField;
            }
            set {
                this.AlarmStatesIsLoadedField = value;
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
        public System.Nullable<System.Guid> CameraUID {
            get {
                return this.CameraUIDField;
            }
            set {
                this.CameraUIDField = value;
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
        public System.Nullable<int> DelayTime {
            get {
                return this.DelayTimeField;
            }
            set {
                this.DelayTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> DelayType {
            get {
                return this.DelayTypeField;
            }
            set {
                this.DelayTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Descriprion {
            get {
                return this.DescriprionField;
            }
            set {
                this.DescriprionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Reader[] DoorAlarmInputReaders {
            get {
                return this.DoorAlarmInputReadersField;
            }
            set {
                this.DoorAlarmInputReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DoorAlarmInputReadersIsLoaded {
            get {
                return this.DoorAlarmInputReadersIsLoadedField;
            }
            set {
                this.DoorAlarmInputReadersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Reader[] DoorControlInput1Readers {
            get {
                return this.DoorControlInput1ReadersField;
            }
            set {
                this.DoorControlInput1ReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DoorControlInput1ReadersIsLoaded {
            get {
                return this.DoorControlInput1ReadersIsLoadedField;
            }
            set {
                this.DoorControlInput1ReadersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Reader[] DoorControlInput2Readers {
            get {
                return this.DoorControlInput2ReadersField;
            }
            set {
                this.DoorControlInput2ReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DoorControlInput2ReadersIsLoaded {
            get {
                return this.DoorControlInput2ReadersIsLoadedField;
            }
            set {
                this.DoorControlInput2ReadersIsLoadedField = value;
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
        public System.Nullable<System.Guid> InputGroupUID {
            get {
                return this.InputGroupUIDField;
            }
            set {
                this.InputGroupUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Reader[] InputRemoteReaders {
            get {
                return this.InputRemoteReadersField;
            }
            set {
                this.InputRemoteReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InputRemoteReadersIsLoaded {
            get {
                return this.InputRemoteReadersIsLoadedField;
            }
            set {
                this.InputRemoteReadersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte InputType {
            get {
                return this.InputTypeField;
            }
            set {
                this.InputTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Instructions {
            get {
                return this.InstructionsField;
            }
            set {
                this.InstructionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsArm {
            get {
                return this.IsArmField;
            }
            set {
                this.IsArmField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsBypassed {
            get {
                return this.IsBypassedField;
            }
            set {
                this.IsBypassedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsGalaxy {
            get {
                return this.IsGalaxyField;
            }
            set {
                this.IsGalaxyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsNew {
            get {
                return this.IsNewField;
            }
            set {
                this.IsNewField = value;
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
        public System.Nullable<System.DateTime> LastEventDate {
            get {
                return this.LastEventDateField;
            }
            set {
                this.LastEventDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> LastEventDelayed {
            get {
                return this.LastEventDelayedField;
            }
            set {
                this.LastEventDelayedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> LastEventType {
            get {
                return this.LastEventTypeField;
            }
            set {
                this.LastEventTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> LatestAction {
            get {
                return this.LatestActionField;
            }
            set {
                this.LatestActionField = value;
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
        public Reader[] MotorizedInputReaders {
            get {
                return this.MotorizedInputReadersField;
            }
            set {
                this.MotorizedInputReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MotorizedInputReadersIsLoaded {
            get {
                return this.MotorizedInputReadersIsLoadedField;
            }
            set {
                this.MotorizedInputReadersIsLoadedField = value;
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
        public int Number {
            get {
                return this.NumberField;
            }
            set {
                this.NumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte Omitted {
            get {
                return this.OmittedField;
            }
            set {
                this.OmittedField = value;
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
        public byte PhysicalState {
            get {
                return this.PhysicalStateField;
            }
            set {
                this.PhysicalStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] RelatedUIDs {
            get {
                return this.RelatedUIDsField;
            }
            set {
                this.RelatedUIDsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfAlarmZoneName {
            get {
                return this.SelfAlarmZoneNameField;
            }
            set {
                this.SelfAlarmZoneNameField = value;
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
        public string SelfSiteName {
            get {
                return this.SelfSiteNameField;
            }
            set {
                this.SelfSiteNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfWeeklyProgramName {
            get {
                return this.SelfWeeklyProgramNameField;
            }
            set {
                this.SelfWeeklyProgramNameField = value;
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
        public byte StatusType {
            get {
                return this.StatusTypeField;
            }
            set {
                this.StatusTypeField = value;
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ManualEvent", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class ManualEvent : object {
        
        private string ApiKeyField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private string DescriptionField;
        
        private string NameField;
        
        private System.Guid OwnerSiteUIDField;
        
        private string[] RelatedUIDsField;
        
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
        public string[] RelatedUIDs {
            get {
                return this.RelatedUIDsField;
            }
            set {
                this.RelatedUIDsField = value;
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Network", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TCPNetwork))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ComNetwork))]
    public class Network : object {
        
        private System.Nullable<int> ActiveField;
        
        private System.Nullable<int> AlarmBusField;
        
        private string ApiKeyField;
        
        private int BaudrateField;
        
        private System.Nullable<int> Bus2IDField;
        
        private System.Nullable<int> BusNumberField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private byte ConnectionStateField;
        
        private Controller[] ControllersField;
        
        private bool ControllersIsLoadedField;
        
        private string DescriptionField;
        
        private int GalaxyControllerInputNumberField;
        
        private int IDField;
        
        private bool IsDynamicMemoryLoactionField;
        
        private bool IsGalaxyField;
        
        private bool IsPollingField;
        
        private bool IsSharedField;
        
        private string NameField;
        
        private NetwokAgent NetwokAgentField;
        
        private System.Nullable<System.Guid> NetworkAgentUIDField;
        
        private System.Nullable<int> NetworkReflexField;
        
        private System.Guid OwnerSiteUIDField;
        
        private System.Nullable<int> PollOrderField;
        
        private System.Nullable<int> RedundantField;
        
        private string[] RelatedUIDsField;
        
        private Site SiteField;
        
        private Site Site1Field;
        
        private System.Nullable<System.Guid> SiteUIDField;
        
        private Site[] SitesField;
        
        private bool SitesIsLoadedField;
        
        private int TimeoutDelayField;
        
        private int TimeoutPollingField;
        
        private short TypeField;
        
        private System.Guid UIDField;
        
        private byte UpdateStatusField;
        
        private int WaitingDelayField;
        
        private bool WithSharedSitesField;
        
        private System.Nullable<int> comToTcpTypeField;
        
        private System.Nullable<int> commOpenConnTimeoutField;
        
        private System.Nullable<int> commShortTimeOutField;
        
        private System.Nullable<int> doCleanBuffBeforeWritingField;
        
        private System.Nullable<int> doPollingField;
        
        private System.Nullable<int> doSendCommandField;
        
        private System.Nullable<int> pollCountBeforeSendCommandField;
        
        private System.Nullable<int> sendCommandCountBeforePollField;
        
        private System.Nullable<int> sendCommandIntervalField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Active {
            get {
                return this.ActiveField;
            }
            set {
                this.ActiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> AlarmBus {
            get {
                return this.AlarmBusField;
            }
            set {
                this.AlarmBusField = value;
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
        public int Baudrate {
            get {
                return this.BaudrateField;
            }
            set {
                this.BaudrateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Bus2ID {
            get {
                return this.Bus2IDField;
            }
            set {
                this.Bus2IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> BusNumber {
            get {
                return this.BusNumberField;
            }
            set {
                this.BusNumberField = value;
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
        public byte ConnectionState {
            get {
                return this.ConnectionStateField;
            }
            set {
                this.ConnectionStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Controller[] Controllers {
            get {
                return this.ControllersField;
            }
            set {
                this.ControllersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ControllersIsLoaded {
            get {
                return this.ControllersIsLoadedField;
            }
            set {
                this.ControllersIsLoadedField = value;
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
        public int GalaxyControllerInputNumber {
            get {
                return this.GalaxyControllerInputNumberField;
            }
            set {
                this.GalaxyControllerInputNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDynamicMemoryLoaction {
            get {
                return this.IsDynamicMemoryLoactionField;
            }
            set {
                this.IsDynamicMemoryLoactionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsGalaxy {
            get {
                return this.IsGalaxyField;
            }
            set {
                this.IsGalaxyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPolling {
            get {
                return this.IsPollingField;
            }
            set {
                this.IsPollingField = value;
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
        public NetwokAgent NetwokAgent {
            get {
                return this.NetwokAgentField;
            }
            set {
                this.NetwokAgentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> NetworkAgentUID {
            get {
                return this.NetworkAgentUIDField;
            }
            set {
                this.NetworkAgentUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NetworkReflex {
            get {
                return this.NetworkReflexField;
            }
            set {
                this.NetworkReflexField = value;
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
        public System.Nullable<int> PollOrder {
            get {
                return this.PollOrderField;
            }
            set {
                this.PollOrderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Redundant {
            get {
                return this.RedundantField;
            }
            set {
                this.RedundantField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] RelatedUIDs {
            get {
                return this.RelatedUIDsField;
            }
            set {
                this.RelatedUIDsField = value;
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
        public Site Site1 {
            get {
                return this.Site1Field;
            }
            set {
                this.Site1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> SiteUID {
            get {
                return this.SiteUIDField;
            }
            set {
                this.SiteUIDField = value;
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
        public int TimeoutDelay {
            get {
                return this.TimeoutDelayField;
            }
            set {
                this.TimeoutDelayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TimeoutPolling {
            get {
                return this.TimeoutPollingField;
            }
            set {
                this.TimeoutPollingField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public short Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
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
        public int WaitingDelay {
            get {
                return this.WaitingDelayField;
            }
            set {
                this.WaitingDelayField = value;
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
        public System.Nullable<int> comToTcpType {
            get {
                return this.comToTcpTypeField;
            }
            set {
                this.comToTcpTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> commOpenConnTimeout {
            get {
                return this.commOpenConnTimeoutField;
            }
            set {
                this.commOpenConnTimeoutField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> commShortTimeOut {
            get {
                return this.commShortTimeOutField;
            }
            set {
                this.commShortTimeOutField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> doCleanBuffBeforeWriting {
            get {
                return this.doCleanBuffBeforeWritingField;
            }
            set {
                this.doCleanBuffBeforeWritingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> doPolling {
            get {
                return this.doPollingField;
            }
            set {
                this.doPollingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> doSendCommand {
            get {
                return this.doSendCommandField;
            }
            set {
                this.doSendCommandField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> pollCountBeforeSendCommand {
            get {
                return this.pollCountBeforeSendCommandField;
            }
            set {
                this.pollCountBeforeSendCommandField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> sendCommandCountBeforePoll {
            get {
                return this.sendCommandCountBeforePollField;
            }
            set {
                this.sendCommandCountBeforePollField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> sendCommandInterval {
            get {
                return this.sendCommandIntervalField;
            }
            set {
                this.sendCommandIntervalField = value;
            }
        }
    }
}
