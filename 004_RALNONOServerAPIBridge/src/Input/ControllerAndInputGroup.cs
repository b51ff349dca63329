namespace RALNONO.Server.API.Bridge.Input { 
    using System.Runtime.Serialization;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Controller", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Controller {
        
        private int? ActiveExternalField;
        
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
        
        private System.DateTime? DisconnectTimeField;
        
        private int? DoIOField;
        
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
        
        private int? NumPollingOnOneIoField;
        
        private Output[] OutputsField;
        
        private bool OutputsIsLoadedField;
        
        private System.Guid OwnerSiteUIDField;
        
        private int? PausePollingField;
        
        private int PendingMessagesField;
        
        private int? PollOrderField;

        private int? PollingPositionField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int? ActiveExternal {
            get {
                return this.ActiveExternalField;
            }
            set {
                this.ActiveExternalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short Address {
            get {
                return this.AddressField;
            }
            set {
                this.AddressField = value;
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
        public int CardCapacity {
            get {
                return this.CardCapacityField;
            }
            set {
                this.CardCapacityField = value;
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
        public Controllers_Cards[] Controllers_Cards {
            get {
                return this.Controllers_CardsField;
            }
            set {
                this.Controllers_CardsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_CardsIsLoaded {
            get {
                return this.Controllers_CardsIsLoadedField;
            }
            set {
                this.Controllers_CardsIsLoadedField = value;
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
        public Controllers_InputGroups[] Controllers_InputGroups {
            get {
                return this.Controllers_InputGroupsField;
            }
            set {
                this.Controllers_InputGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_InputGroupsIsLoaded {
            get {
                return this.Controllers_InputGroupsIsLoadedField;
            }
            set {
                this.Controllers_InputGroupsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Controllers_Reflexes[] Controllers_Reflexes {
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
        public System.DateTime? DisconnectTime {
            get {
                return this.DisconnectTimeField;
            }
            set {
                this.DisconnectTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int? DoIO {
            get {
                return this.DoIOField;
            }
            set {
                this.DoIOField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirmwareVersion {
            get {
                return this.FirmwareVersionField;
            }
            set {
                this.FirmwareVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FullInitRequired {
            get {
                return this.FullInitRequiredField;
            }
            set {
                this.FullInitRequiredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HardwareVersion {
            get {
                return this.HardwareVersionField;
            }
            set {
                this.HardwareVersionField = value;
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
        public bool IsBadgeLengthLimited {
            get {
                return this.IsBadgeLengthLimitedField;
            }
            set {
                this.IsBadgeLengthLimitedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsConnected {
            get {
                return this.IsConnectedField;
            }
            set {
                this.IsConnectedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPooling {
            get {
                return this.IsPoolingField;
            }
            set {
                this.IsPoolingField = value;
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
        public System.DateTime LastActivationDataTime {
            get {
                return this.LastActivationDataTimeField;
            }
            set {
                this.LastActivationDataTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LiftNetworkReflex[] LiftNetworkReflexes {
            get {
                return this.LiftNetworkReflexesField;
            }
            set {
                this.LiftNetworkReflexesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LiftNetworkReflex[] LiftNetworkReflexes1 {
            get {
                return this.LiftNetworkReflexes1Field;
            }
            set {
                this.LiftNetworkReflexes1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LiftNetworkReflexes1IsLoaded {
            get {
                return this.LiftNetworkReflexes1IsLoadedField;
            }
            set {
                this.LiftNetworkReflexes1IsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LiftNetworkReflexesIsLoaded {
            get {
                return this.LiftNetworkReflexesIsLoadedField;
            }
            set {
                this.LiftNetworkReflexesIsLoadedField = value;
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
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Network Network {
            get {
                return this.NetworkField;
            }
            set {
                this.NetworkField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid NetworkUID {
            get {
                return this.NetworkUIDField;
            }
            set {
                this.NetworkUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int? NumPollingOnOneIo {
            get {
                return this.NumPollingOnOneIoField;
            }
            set {
                this.NumPollingOnOneIoField = value;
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
        public int? PausePolling {
            get {
                return this.PausePollingField;
            }
            set {
                this.PausePollingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PendingMessages {
            get {
                return this.PendingMessagesField;
            }
            set {
                this.PendingMessagesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int? PollOrder {
            get {
                return this.PollOrderField;
            }
            set {
                this.PollOrderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int? PollingPosition {
            get {
                return this.PollingPositionField;
            }
            set {
                this.PollingPositionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte Purpose {
            get {
                return this.PurposeField;
            }
            set {
                this.PurposeField = value;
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
        public string[] RelatedUIDs {
            get {
                return this.RelatedUIDsField;
            }
            set {
                this.RelatedUIDsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Script {
            get {
                return this.ScriptField;
            }
            set {
                this.ScriptField = value;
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
        public string SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                this.SerialNumberField = value;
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
        public byte Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte TaskStatus {
            get {
                return this.TaskStatusField;
            }
            set {
                this.TaskStatusField = value;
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
    [System.Runtime.Serialization.DataContractAttribute(Name="InputGroup", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class InputGroup {
        
        private byte? ActualModeField;
        
        private byte? AlarmStatusField;
        
        private AlarmZones_GlobalReflexes[] AlarmZones_GlobalReflexesField;
        
        private bool AlarmZones_GlobalReflexesIsLoadedField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private Controller ControllerField;
        
        private Controllers_InputGroups[] Controllers_InputGroupsField;
        
        private bool Controllers_InputGroupsIsLoadedField;
        
        private string DescriptionField;
        
        private byte GalaxyAlarmStateField;
        
        private System.Guid? GalaxyControllerUIDField;
        
        private int? GalaxyGroupNumField;
        
        private byte GalaxyStateField;
        
        private Input[] Inputs_1Field;
        
        private bool Inputs_1IsLoadedField;
        
        private bool IsGalaxyField;
        
        private bool IsRealTimeStatusArmField;
        
        private bool IsSharedField;
        
        private bool IsWPStatusArmField;
        
        private System.DateTime? LastAlarmActionDateField;
        
        private System.DateTime LastOperationDateTimeField;
        
        private short? ManualActionDurationMinutesField;
        
        private short? ManualActionDurationSecondsField;
        
        private byte ManualActionTypeField;
        
        private System.Guid? ManualActionUserUIDField;
        
        private string NameField;
        
        private System.Guid OwnerSiteUIDField;
        
        private byte PreAlarmDelayField;
        
        private System.Guid? PreAlarmProcessUIDField;
        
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
        
        private bool? WasPastConstantArmField;
        
        private bool? WasWPArmWhenManualDefinedField;
        
        private WeeklyProgram WeeklyProgramField;
        
        private System.Guid? WeeklyProgramUIDField;
        
        private bool WithSharedSitesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte? ActualMode {
            get {
                return this.ActualModeField;
            }
            set {
                this.ActualModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte? AlarmStatus {
            get {
                return this.AlarmStatusField;
            }
            set {
                this.AlarmStatusField = value;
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
        public Controllers_InputGroups[] Controllers_InputGroups {
            get {
                return this.Controllers_InputGroupsField;
            }
            set {
                this.Controllers_InputGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_InputGroupsIsLoaded {
            get {
                return this.Controllers_InputGroupsIsLoadedField;
            }
            set {
                this.Controllers_InputGroupsIsLoadedField = value;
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
        public byte GalaxyAlarmState {
            get {
                return this.GalaxyAlarmStateField;
            }
            set {
                this.GalaxyAlarmStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid? GalaxyControllerUID {
            get {
                return this.GalaxyControllerUIDField;
            }
            set {
                this.GalaxyControllerUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int? GalaxyGroupNum {
            get {
                return this.GalaxyGroupNumField;
            }
            set {
                this.GalaxyGroupNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte GalaxyState {
            get {
                return this.GalaxyStateField;
            }
            set {
                this.GalaxyStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Input[] Inputs_1 {
            get {
                return this.Inputs_1Field;
            }
            set {
                this.Inputs_1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Inputs_1IsLoaded {
            get {
                return this.Inputs_1IsLoadedField;
            }
            set {
                this.Inputs_1IsLoadedField = value;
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
        public bool IsRealTimeStatusArm {
            get {
                return this.IsRealTimeStatusArmField;
            }
            set {
                this.IsRealTimeStatusArmField = value;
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
        public bool IsWPStatusArm {
            get {
                return this.IsWPStatusArmField;
            }
            set {
                this.IsWPStatusArmField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime? LastAlarmActionDate {
            get {
                return this.LastAlarmActionDateField;
            }
            set {
                this.LastAlarmActionDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastOperationDateTime {
            get {
                return this.LastOperationDateTimeField;
            }
            set {
                this.LastOperationDateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short? ManualActionDurationMinutes {
            get {
                return this.ManualActionDurationMinutesField;
            }
            set {
                this.ManualActionDurationMinutesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short? ManualActionDurationSeconds {
            get {
                return this.ManualActionDurationSecondsField;
            }
            set {
                this.ManualActionDurationSecondsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ManualActionType {
            get {
                return this.ManualActionTypeField;
            }
            set {
                this.ManualActionTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid? ManualActionUserUID {
            get {
                return this.ManualActionUserUIDField;
            }
            set {
                this.ManualActionUserUIDField = value;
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
        public byte PreAlarmDelay {
            get {
                return this.PreAlarmDelayField;
            }
            set {
                this.PreAlarmDelayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid? PreAlarmProcessUID {
            get {
                return this.PreAlarmProcessUIDField;
            }
            set {
                this.PreAlarmProcessUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Profiles_InputGroups[] Profiles_InputGroups {
            get {
                return this.Profiles_InputGroupsField;
            }
            set {
                this.Profiles_InputGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Profiles_InputGroupsIsLoaded {
            get {
                return this.Profiles_InputGroupsIsLoadedField;
            }
            set {
                this.Profiles_InputGroupsIsLoadedField = value;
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
        public System.Guid UID {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public User User {
            get {
                return this.UserField;
            }
            set {
                this.UserField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool? WasPastConstantArm {
            get {
                return this.WasPastConstantArmField;
            }
            set {
                this.WasPastConstantArmField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool? WasWPArmWhenManualDefined {
            get {
                return this.WasWPArmWhenManualDefinedField;
            }
            set {
                this.WasWPArmWhenManualDefinedField = value;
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
        public System.Guid? WeeklyProgramUID {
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
    }
}
