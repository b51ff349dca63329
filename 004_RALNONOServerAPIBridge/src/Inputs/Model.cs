namespace RALNONO.Server.API.Bridge.Inputs {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DataContractAttribute(Name="ObjectChangeTracker", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class ObjectChangeTracker {
        
        private ExtendedPropertiesDictionary ExtendedPropertiesField;
        
        private ObjectsAddedToCollectionProperties ObjectsAddedToCollectionPropertiesField;
        
        private ObjectsRemovedFromCollectionProperties ObjectsRemovedFromCollectionPropertiesField;
        
        private OriginalValuesDictionary OriginalValuesField;
        
        private ObjectState StateField;
        
        [DataMemberAttribute()]
        public ExtendedPropertiesDictionary ExtendedProperties {
            get {
                return this.ExtendedPropertiesField;
            }
            set {
                this.ExtendedPropertiesField = value;
            }
        }
        
        [DataMemberAttribute()]
        public ObjectsAddedToCollectionProperties ObjectsAddedToCollectionProperties {
            get {
                return this.ObjectsAddedToCollectionPropertiesField;
            }
            set {
                this.ObjectsAddedToCollectionPropertiesField = value;
            }
        }
        
        [DataMemberAttribute()]
        public ObjectsRemovedFromCollectionProperties ObjectsRemovedFromCollectionProperties {
            get {
                return this.ObjectsRemovedFromCollectionPropertiesField;
            }
            set {
                this.ObjectsRemovedFromCollectionPropertiesField = value;
            }
        }
        
        [DataMemberAttribute()]
        public OriginalValuesDictionary OriginalValues {
            get {
                return this.OriginalValuesField;
            }
            set {
                this.OriginalValuesField = value;
            }
        }
        
        [DataMemberAttribute()]
        public ObjectState State {
            get {
                return this.StateField;
            }
            set {
                this.StateField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DataContractAttribute(Name="Controller", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Controller {
        
        private System.Nullable<int> ActiveExternalField;
        
        private short AddressField;
        
        private AlarmState[] AlarmStatesField;
        
        private bool AlarmStatesIsLoadedField;
        
        private string ApiKeyField;
        
        private int CardCapacityField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private Controllers_AccessWeeklyPrograms[] Controllers_AccessWeeklyProgramsField;
        
        private bool Controllers_AccessWeeklyProgramsIsLoadedField;
        
        private Controllers_Cards[] Controllers_CardsField;
        
        private bool Controllers_CardsIsLoadedField;
        
        private Controllers_DailyPrograms[] Controllers_DailyProgramsField;
        
        private bool Controllers_DailyProgramsIsLoadedField;
        
        private Controllers_EventWeeklyPrograms[] Controllers_EventWeeklyProgramsField;
        
        private bool Controllers_EventWeeklyProgramsIsLoadedField;
        
        private Controllers_Holidays[] Controllers_HolidaysField;
        
        private bool Controllers_HolidaysIsLoadedField;
        
        private Controllers_InputGroups[] Controllers_InputGroupsField;
        
        private bool Controllers_InputGroupsIsLoadedField;
        
        private Controllers_Reflexes[] Controllers_ReflexesField;
        
        private bool Controllers_ReflexesIsLoadedField;
        
        private string DescriptionField;
        
        private System.Nullable<System.DateTime> DisconnectTimeField;
        
        private System.Nullable<int> DoIOField;
        
        private string FirmwareVersionField;
        
        private bool FullInitRequiredField;
        
        private string HardwareVersionField;
        
        private int IDField;
        
        private InputGroup[] InputGroupsField;
        
        private bool InputGroupsIsLoadedField;
        
        private Input[] InputsField;
        
        private bool InputsIsLoadedField;
        
        private bool IsBadgeLengthLimitedField;
        
        private bool IsConnectedField;
        
        private bool IsPoolingField;
        
        private bool IsSharedField;
        
        private System.DateTime LastActivationDataTimeField;
        
        private LiftNetworkReflex[] LiftNetworkReflexesField;
        
        private LiftNetworkReflex[] LiftNetworkReflexes1Field;
        
        private bool LiftNetworkReflexes1IsLoadedField;
        
        private bool LiftNetworkReflexesIsLoadedField;
        
        private LocalReflex[] LocalReflexesField;
        
        private bool LocalReflexesIsLoadedField;
        
        private string NameField;
        
        private Network NetworkField;
        
        private System.Guid NetworkUIDField;
        
        private System.Nullable<int> NumPollingOnOneIoField;
        
        private Output[] OutputsField;
        
        private bool OutputsIsLoadedField;
        
        private System.Guid OwnerSiteUIDField;
        
        private System.Nullable<int> PausePollingField;
        
        private int PendingMessagesField;
        
        private System.Nullable<int> PollOrderField;
        
        private System.Nullable<int> PollingPositionField;
        
        private byte PurposeField;
        
        private Reader[] ReadersField;
        
        private bool ReadersIsLoadedField;
        
        private string[] RelatedUIDsField;
        
        private string ScriptField;

        private string SelfNetworkNameField;
        
        private string SelfSiteNameField;
        
        private string SerialNumberField;
        
        private Site SiteField;
        
        private Site[] SitesField;
        
        private bool SitesIsLoadedField;
        
        private byte StatusField;
        
        private byte TaskStatusField;
        
        private short TypeField;
        
        private System.Guid UIDField;
        
        private byte UpdateStatusField;
        
        private bool WithSharedSitesField;
        
        private string WrongDataInfoField;
        
        [DataMemberAttribute()]
        public System.Nullable<int> ActiveExternal {
            get {
                return this.ActiveExternalField;
            }
            set {
                this.ActiveExternalField = value;
            }
        }
        
        [DataMemberAttribute()]
        public short Address {
            get {
                return this.AddressField;
            }
            set {
                this.AddressField = value;
            }
        }
        
        [DataMemberAttribute()]
        public AlarmState[] AlarmStates {
            get {
                return this.AlarmStatesField;
            }
            set {
                this.AlarmStatesField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool AlarmStatesIsLoaded {
            get {
                return this.AlarmStatesIsLoadedField;
            }
            set {
                this.AlarmStatesIsLoadedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string ApiKey {
            get {
                return this.ApiKeyField;
            }
            set {
                this.ApiKeyField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int CardCapacity {
            get {
                return this.CardCapacityField;
            }
            set {
                this.CardCapacityField = value;
            }
        }
        
        [DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Controllers_AccessWeeklyPrograms[] Controllers_AccessWeeklyPrograms {
            get {
                return this.Controllers_AccessWeeklyProgramsField;
            }
            set {
                this.Controllers_AccessWeeklyProgramsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool Controllers_AccessWeeklyProgramsIsLoaded {
            get {
                return this.Controllers_AccessWeeklyProgramsIsLoadedField;
            }
            set {
                this.Controllers_AccessWeeklyProgramsIsLoadedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Controllers_Cards[] Controllers_Cards {
            get {
                return this.Controllers_CardsField;
            }
            set {
                this.Controllers_CardsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool Controllers_CardsIsLoaded {
            get {
                return this.Controllers_CardsIsLoadedField;
            }
            set {
                this.Controllers_CardsIsLoadedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Controllers_DailyPrograms[] Controllers_DailyPrograms {
            get {
                return this.Controllers_DailyProgramsField;
            }
            set {
                this.Controllers_DailyProgramsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool Controllers_DailyProgramsIsLoaded {
            get {
                return this.Controllers_DailyProgramsIsLoadedField;
            }
            set {
                this.Controllers_DailyProgramsIsLoadedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Controllers_EventWeeklyPrograms[] Controllers_EventWeeklyPrograms {
            get {
                return this.Controllers_EventWeeklyProgramsField;
            }
            set {
                this.Controllers_EventWeeklyProgramsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool Controllers_EventWeeklyProgramsIsLoaded {
            get {
                return this.Controllers_EventWeeklyProgramsIsLoadedField;
            }
            set {
                this.Controllers_EventWeeklyProgramsIsLoadedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Controllers_Holidays[] Controllers_Holidays {
            get {
                return this.Controllers_HolidaysField;
            }
            set {
                this.Controllers_HolidaysField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool Controllers_HolidaysIsLoaded {
            get {
                return this.Controllers_HolidaysIsLoadedField;
            }
            set {
                this.Controllers_HolidaysIsLoadedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Controllers_InputGroups[] Controllers_InputGroups {
            get {
                return this.Controllers_InputGroupsField;
            }
            set {
                this.Controllers_InputGroupsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool Controllers_InputGroupsIsLoaded {
            get {
                return this.Controllers_InputGroupsIsLoadedField;
            }
            set {
                this.Controllers_InputGroupsIsLoadedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Controllers_Reflexes[] Controllers_Reflexes {
            get {
                return this.Controllers_ReflexesField;
            }
            set {
                this.Controllers_ReflexesField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool Controllers_ReflexesIsLoaded {
            get {
                return this.Controllers_ReflexesIsLoadedField;
            }
            set {
                this.Controllers_ReflexesIsLoadedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<System.DateTime> DisconnectTime {
            get {
                return this.DisconnectTimeField;
            }
            set {
                this.DisconnectTimeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<int> DoIO {
            get {
                return this.DoIOField;
            }
            set {
                this.DoIOField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string FirmwareVersion {
            get {
                return this.FirmwareVersionField;
            }
            set {
                this.FirmwareVersionField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool FullInitRequired {
            get {
                return this.FullInitRequiredField;
            }
            set {
                this.FullInitRequiredField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string HardwareVersion {
            get {
                return this.HardwareVersionField;
            }
            set {
                this.HardwareVersionField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        [DataMemberAttribute()]
        public InputGroup[] InputGroups {
            get {
                return this.InputGroupsField;
            }
            set {
                this.InputGroupsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool InputGroupsIsLoaded {
            get {
                return this.InputGroupsIsLoadedField;
            }
            set {
                this.InputGroupsIsLoadedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Input[] Inputs {
            get {
                return this.InputsField;
            }
            set {
                this.InputsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool InputsIsLoaded {
            get {
                return this.InputsIsLoadedField;
            }
            set {
                this.InputsIsLoadedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool IsBadgeLengthLimited {
            get {
                return this.IsBadgeLengthLimitedField;
            }
            set {
                this.IsBadgeLengthLimitedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool IsConnected {
            get {
                return this.IsConnectedField;
            }
            set {
                this.IsConnectedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool IsPooling {
            get {
                return this.IsPoolingField;
            }
            set {
                this.IsPoolingField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool IsShared {
            get {
                return this.IsSharedField;
            }
            set {
                this.IsSharedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.DateTime LastActivationDataTime {
            get {
                return this.LastActivationDataTimeField;
            }
            set {
                this.LastActivationDataTimeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public LiftNetworkReflex[] LiftNetworkReflexes {
            get {
                return this.LiftNetworkReflexesField;
            }
            set {
                this.LiftNetworkReflexesField = value;
            }
        }
        
        [DataMemberAttribute()]
        public LiftNetworkReflex[] LiftNetworkReflexes1 {
            get {
                return this.LiftNetworkReflexes1Field;
            }
            set {
                this.LiftNetworkReflexes1Field = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool LiftNetworkReflexes1IsLoaded {
            get {
                return this.LiftNetworkReflexes1IsLoadedField;
            }
            set {
                this.LiftNetworkReflexes1IsLoadedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool LiftNetworkReflexesIsLoaded {
            get {
                return this.LiftNetworkReflexesIsLoadedField;
            }
            set {
                this.LiftNetworkReflexesIsLoadedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public LocalReflex[] LocalReflexes {
            get {
                return this.LocalReflexesField;
            }
            set {
                this.LocalReflexesField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool LocalReflexesIsLoaded {
            get {
                return this.LocalReflexesIsLoadedField;
            }
            set {
                this.LocalReflexesIsLoadedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Network Network {
            get {
                return this.NetworkField;
            }
            set {
                this.NetworkField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Guid NetworkUID {
            get {
                return this.NetworkUIDField;
            }
            set {
                this.NetworkUIDField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<int> NumPollingOnOneIo {
            get {
                return this.NumPollingOnOneIoField;
            }
            set {
                this.NumPollingOnOneIoField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Output[] Outputs {
            get {
                return this.OutputsField;
            }
            set {
                this.OutputsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool OutputsIsLoaded {
            get {
                return this.OutputsIsLoadedField;
            }
            set {
                this.OutputsIsLoadedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Guid OwnerSiteUID {
            get {
                return this.OwnerSiteUIDField;
            }
            set {
                this.OwnerSiteUIDField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<int> PausePolling {
            get {
                return this.PausePollingField;
            }
            set {
                this.PausePollingField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int PendingMessages {
            get {
                return this.PendingMessagesField;
            }
            set {
                this.PendingMessagesField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<int> PollOrder {
            get {
                return this.PollOrderField;
            }
            set {
                this.PollOrderField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<int> PollingPosition {
            get {
                return this.PollingPositionField;
            }
            set {
                this.PollingPositionField = value;
            }
        }
        
        [DataMemberAttribute()]
        public byte Purpose {
            get {
                return this.PurposeField;
            }
            set {
                this.PurposeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Reader[] Readers {
            get {
                return this.ReadersField;
            }
            set {
                this.ReadersField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool ReadersIsLoaded {
            get {
                return this.ReadersIsLoadedField;
            }
            set {
                this.ReadersIsLoadedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string[] RelatedUIDs {
            get {
                return this.RelatedUIDsField;
            }
            set {
                this.RelatedUIDsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Script {
            get {
                return this.ScriptField;
            }
            set {
                this.ScriptField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string SelfNetworkName {
            get {
                return this.SelfNetworkNameField;
            }
            set {
                this.SelfNetworkNameField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string SelfSiteName {
            get {
                return this.SelfSiteNameField;
            }
            set {
                this.SelfSiteNameField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                this.SerialNumberField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Site Site {
            get {
                return this.SiteField;
            }
            set {
                this.SiteField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Site[] Sites {
            get {
                return this.SitesField;
            }
            set {
                this.SitesField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool SitesIsLoaded {
            get {
                return this.SitesIsLoadedField;
            }
            set {
                this.SitesIsLoadedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public byte Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }

        [DataMemberAttribute()]
        public byte TaskStatus {
            get {
                return this.TaskStatusField;
            }
            set {
                this.TaskStatusField = value;
            }
        }
        
        [DataMemberAttribute()]
        public short Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Guid UID {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
            }
        }
        
        [DataMemberAttribute()]
        public byte UpdateStatus {
            get {
                return this.UpdateStatusField;
            }
            set {
                this.UpdateStatusField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool WithSharedSites {
            get {
                return this.WithSharedSitesField;
            }
            set {
                this.WithSharedSitesField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string WrongDataInfo {
            get {
                return this.WrongDataInfoField;
            }
            set {
                this.WrongDataInfoField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DataContractAttribute(Name="InputGroup", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class InputGroup {
        
        private System.Nullable<byte> ActualModeField;
        
        private System.Nullable<byte> AlarmStatusField;
        
        private AlarmZones_GlobalReflexes[] AlarmZones_GlobalReflexesField;
        
        private bool AlarmZones_GlobalReflexesIsLoadedField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private Controller ControllerField;
        
        private Controllers_InputGroups[] Controllers_InputGroupsField;
        
        private bool Controllers_InputGroupsIsLoadedField;
        
        private string DescriptionField;
        
        private byte GalaxyAlarmStateField;
        
        private System.Nullable<System.Guid> GalaxyControllerUIDField;
        
        private System.Nullable<int> GalaxyGroupNumField;
        
        private byte GalaxyStateField;
        
        private Input[] Inputs_1Field;
        
        private bool Inputs_1IsLoadedField;
        
        private bool IsGalaxyField;
        
        private bool IsRealTimeStatusArmField;
        
        private bool IsSharedField;
        
        private bool IsWPStatusArmField;
        
        private System.Nullable<System.DateTime> LastAlarmActionDateField;
        
        private System.DateTime LastOperationDateTimeField;
        
        private System.Nullable<short> ManualActionDurationMinutesField;
        
        private System.Nullable<short> ManualActionDurationSecondsField;
        
        private byte ManualActionTypeField;
        
        private System.Nullable<System.Guid> ManualActionUserUIDField;
        
        private string NameField;
        
        private System.Guid OwnerSiteUIDField;
        
        private byte PreAlarmDelayField;
        
        private System.Nullable<System.Guid> PreAlarmProcessUIDField;
        
        private Profiles_InputGroups[] Profiles_InputGroupsField;
        
        private bool Profiles_InputGroupsIsLoadedField;
        
        private Reader[] ReadersField;
        
        private bool ReadersIsLoadedField;
        
        private string[] RelatedUIDsField;
        
        private Site SiteField;
        
        private Site[] SitesField;
        
        private bool SitesIsLoadedField;
        
        private System.Guid UIDField;
        
        private User UserField;
        
        private System.Nullable<bool> WasPastConstantArmField;
        
        private System.Nullable<bool> WasWPArmWhenManualDefinedField;
        
        private WeeklyProgram WeeklyProgramField;
        
        private System.Nullable<System.Guid> WeeklyProgramUIDField;
        
        private bool WithSharedSitesField;

        [DataMemberAttribute()]
        public System.Nullable<byte> ActualMode {
            get {
                return this.ActualModeField;
            }
            set {
                this.ActualModeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<byte> AlarmStatus {
            get {
                return this.AlarmStatusField;
            }
            set {
                this.AlarmStatusField = value;
            }
        }
        
        [DataMemberAttribute()]
        public AlarmZones_GlobalReflexes[] AlarmZones_GlobalReflexes {
            get {
                return this.AlarmZones_GlobalReflexesField;
            }
            set {
                this.AlarmZones_GlobalReflexesField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool AlarmZones_GlobalReflexesIsLoaded {
            get {
                return this.AlarmZones_GlobalReflexesIsLoadedField;
            }
            set {
                this.AlarmZones_GlobalReflexesIsLoadedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Controller Controller {
            get {
                return this.ControllerField;
            }
            set {
                this.ControllerField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Controllers_InputGroups[] Controllers_InputGroups {
            get {
                return this.Controllers_InputGroupsField;
            }
            set {
                this.Controllers_InputGroupsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool Controllers_InputGroupsIsLoaded {
            get {
                return this.Controllers_InputGroupsIsLoadedField;
            }
            set {
                this.Controllers_InputGroupsIsLoadedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [DataMemberAttribute()]
        public byte GalaxyAlarmState {
            get {
                return this.GalaxyAlarmStateField;
            }
            set {
                this.GalaxyAlarmStateField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<System.Guid> GalaxyControllerUID {
            get {
                return this.GalaxyControllerUIDField;
            }
            set {
                this.GalaxyControllerUIDField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<int> GalaxyGroupNum {
            get {
                return this.GalaxyGroupNumField;
            }
            set {
                this.GalaxyGroupNumField = value;
            }
        }
        
        [DataMemberAttribute()]
        public byte GalaxyState {
            get {
                return this.GalaxyStateField;
            }
            set {
                this.GalaxyStateField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Input[] Inputs_1 {
            get {
                return this.Inputs_1Field;
            }
            set {
                this.Inputs_1Field = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool Inputs_1IsLoaded {
            get {
                return this.Inputs_1IsLoadedField;
            }
            set {
                this.Inputs_1IsLoadedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool IsGalaxy {
            get {
                return this.IsGalaxyField;
            }
            set {
                this.IsGalaxyField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool IsRealTimeStatusArm {
            get {
                return this.IsRealTimeStatusArmField;
            }
            set {
                this.IsRealTimeStatusArmField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool IsShared {
            get {
                return this.IsSharedField;
            }
            set {
                this.IsSharedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool IsWPStatusArm {
            get {
                return this.IsWPStatusArmField;
            }
            set {
                this.IsWPStatusArmField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastAlarmActionDate {
            get {
                return this.LastAlarmActionDateField;
            }
            set {
                this.LastAlarmActionDateField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.DateTime LastOperationDateTime {
            get {
                return this.LastOperationDateTimeField;
            }
            set {
                this.LastOperationDateTimeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<short> ManualActionDurationMinutes {
            get {
                return this.ManualActionDurationMinutesField;
            }
            set {
                this.ManualActionDurationMinutesField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<short> ManualActionDurationSeconds {
            get {
                return this.ManualActionDurationSecondsField;
            }
            set {
                this.ManualActionDurationSecondsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public byte ManualActionType {
            get {
                return this.ManualActionTypeField;
            }
            set {
                this.ManualActionTypeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<System.Guid> ManualActionUserUID {
            get {
                return this.ManualActionUserUIDField;
            }
            set {
                this.ManualActionUserUIDField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Guid OwnerSiteUID {
            get {
                return this.OwnerSiteUIDField;
            }
            set {
                this.OwnerSiteUIDField = value;
            }
        }
        
        [DataMemberAttribute()]
        public byte PreAlarmDelay {
            get {
                return this.PreAlarmDelayField;
            }
            set {
                this.PreAlarmDelayField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<System.Guid> PreAlarmProcessUID {
            get {
                return this.PreAlarmProcessUIDField;
            }
            set {
                this.PreAlarmProcessUIDField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Profiles_InputGroups[] Profiles_InputGroups {
            get {
                return this.Profiles_InputGroupsField;
            }
            set {
                this.Profiles_InputGroupsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool Profiles_InputGroupsIsLoaded {
            get {
                return this.Profiles_InputGroupsIsLoadedField;
            }
            set {
                this.Profiles_InputGroupsIsLoadedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Reader[] Readers {
            get {
                return this.ReadersField;
            }
            set {
                this.ReadersField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool ReadersIsLoaded {
            get {
                return this.ReadersIsLoadedField;
            }
            set {
                this.ReadersIsLoadedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string[] RelatedUIDs {
            get {
                return this.RelatedUIDsField;
            }
            set {
                this.RelatedUIDsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Site Site {
            get {
                return this.SiteField;
            }
            set {
                this.SiteField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Site[] Sites {
            get {
                return this.SitesField;
            }
            set {
                this.SitesField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool SitesIsLoaded {
            get {
                return this.SitesIsLoadedField;
            }
            set {
                this.SitesIsLoadedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Guid UID {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
            }
        }
        
        [DataMemberAttribute()]
        public User User {
            get {
                return this.UserField;
            }
            set {
                this.UserField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<bool> WasPastConstantArm {
            get {
                return this.WasPastConstantArmField;
            }
            set {
                this.WasPastConstantArmField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<bool> WasWPArmWhenManualDefined {
            get {
                return this.WasWPArmWhenManualDefinedField;
            }
            set {
                this.WasWPArmWhenManualDefinedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public WeeklyProgram WeeklyProgram {
            get {
                return this.WeeklyProgramField;
            }
            set {
                this.WeeklyProgramField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<System.Guid> WeeklyProgramUID {
            get {
                return this.WeeklyProgramUIDField;
            }
            set {
                this.WeeklyProgramUIDField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool WithSharedSites {
            get {
                return this.WithSharedSitesField;
            }
            set {
                this.WithSharedSitesField = value;
            }
        }
    }
}
