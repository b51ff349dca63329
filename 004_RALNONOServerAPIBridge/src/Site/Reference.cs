namespace RALNONO.Server.API.Bridge.Site
{
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Controller", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Controller : object
    {
        
        private short AddressField;
        
        private AlarmState[] AlarmStatesField;
        
        private bool AlarmStatesIsLoadedField;
        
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
        
        private string FirmwareVersionField;
        
        private bool FullInitRequiredField;
        
        private string HardwareVersionField;
        
        private InputGroup[] InputGroupsField;
        
        private bool InputGroupsIsLoadedField;
        
        private Input[] InputsField;
        
        private bool InputsIsLoadedField;
        
        private bool IsBadgeLengthLimitedField;
        
        private bool IsConnectedField;
        
        private bool IsPoolingField;
        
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
        
        private Output[] OutputsField;
        
        private bool OutputsIsLoadedField;
        
        private int PendingMessagesField;
        
        private byte PurposeField;
        
        private Reader[] ReadersField;
        
        private bool ReadersIsLoadedField;
        
        private string ScriptField;
        
        private string SelfNetworkNameField;
        
        private byte StatusField;
        
        private byte TaskStatusField;
        
        private short TypeField;
        
        private System.Guid UIDField;
        
        private byte UpdateStatusField;
        
        private string WrongDataInfoField;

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
        public System.Nullable<System.DateTime> DisconnectTime {
            get {
                return this.DisconnectTimeField;
            }
            set {
                this.DisconnectTimeField = value;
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
        public int PendingMessages {
            get {
                return this.PendingMessagesField;
            }
            set {
                this.PendingMessagesField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlarmState", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class AlarmState : object
    {
        
        private System.Nullable<System.DateTime> AcknowledgedDateField;
        
        private System.Nullable<System.Guid> AcknowledgedUserUIDField;
        
        private System.Nullable<byte> AlarmTypeField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private Controller ControllerField;
        
        private System.Guid ControllerUIDField;
        
        private System.Nullable<System.DateTime> EndAlarmDateField;
        
        private long IdentityForVField;
        
        private Input InputField;
        
        private AlarmStateForInput InputAlarmField;
        
        private System.Nullable<System.Guid> InputUIDField;
        
        private bool IsAcknowledgedField;
        
        private bool IsDelayedField;
        
        private bool IsInputAlarmField;
        
        private bool IsPastEventField;
        
        private System.Nullable<System.DateTime> StartAlarmDateField;
        
        private System.Nullable<byte> TechnicalAlarmTypeField;
        
        private System.Guid UIDField;
        
        private string _alarmControllerNameField;
        
        private string _alarmInputInstructionsField;
        
        private string _alarmInputNameField;
        
        private string _alarmNetworkNameField;
        
        private byte _alarmPriorityField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> AcknowledgedDate {
            get {
                return this.AcknowledgedDateField;
            }
            set {
                this.AcknowledgedDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> AcknowledgedUserUID {
            get {
                return this.AcknowledgedUserUIDField;
            }
            set {
                this.AcknowledgedUserUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> AlarmType {
            get {
                return this.AlarmTypeField;
            }
            set {
                this.AlarmTypeField = value;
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
        public System.Nullable<System.DateTime> EndAlarmDate {
            get {
                return this.EndAlarmDateField;
            }
            set {
                this.EndAlarmDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IdentityForV {
            get {
                return this.IdentityForVField;
            }
            set {
                this.IdentityForVField = value;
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
        public AlarmStateForInput InputAlarm {
            get {
                return this.InputAlarmField;
            }
            set {
                this.InputAlarmField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> InputUID {
            get {
                return this.InputUIDField;
            }
            set {
                this.InputUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAcknowledged {
            get {
                return this.IsAcknowledgedField;
            }
            set {
                this.IsAcknowledgedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDelayed {
            get {
                return this.IsDelayedField;
            }
            set {
                this.IsDelayedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsInputAlarm {
            get {
                return this.IsInputAlarmField;
            }
            set {
                this.IsInputAlarmField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPastEvent {
            get {
                return this.IsPastEventField;
            }
            set {
                this.IsPastEventField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> StartAlarmDate {
            get {
                return this.StartAlarmDateField;
            }
            set {
                this.StartAlarmDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> TechnicalAlarmType {
            get {
                return this.TechnicalAlarmTypeField;
            }
            set {
                this.TechnicalAlarmTypeField = value;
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
        public string _alarmControllerName {
            get {
                return this._alarmControllerNameField;
            }
            set {
                this._alarmControllerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string _alarmInputInstructions {
            get {
                return this._alarmInputInstructionsField;
            }
            set {
                this._alarmInputInstructionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string _alarmInputName {
            get {
                return this._alarmInputNameField;
            }
            set {
                this._alarmInputNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string _alarmNetworkName {
            get {
                return this._alarmNetworkNameField;
            }
            set {
                this._alarmNetworkNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte _alarmPriority {
            get {
                return this._alarmPriorityField;
            }
            set {
                this._alarmPriorityField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Controllers_AccessWeeklyPrograms", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Controllers_AccessWeeklyPrograms : object
    {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private Controller ControllerField;
        
        private System.Guid ControllerUIDField;
        
        private bool IsDeployedField;
        
        private short MemoryLoacationField;
        
        private WeeklyProgram WeeklyProgramField;
        
        private System.Guid WeeklyProgramUIDField;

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
        public bool IsDeployed {
            get {
                return this.IsDeployedField;
            }
            set {
                this.IsDeployedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short MemoryLoacation {
            get {
                return this.MemoryLoacationField;
            }
            set {
                this.MemoryLoacationField = value;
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
        public System.Guid WeeklyProgramUID {
            get {
                return this.WeeklyProgramUIDField;
            }
            set {
                this.WeeklyProgramUIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Controllers_Cards", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Controllers_Cards : object
    {
        
        private Card CardField;
        
        private System.Guid CardUIDField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private Controller ControllerField;
        
        private System.Guid ControllerUIDField;
        
        private bool IsDeployedField;
        
        private int MemoryLocationField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Card Card {
            get {
                return this.CardField;
            }
            set {
                this.CardField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid CardUID {
            get {
                return this.CardUIDField;
            }
            set {
                this.CardUIDField = value;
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
        public bool IsDeployed {
            get {
                return this.IsDeployedField;
            }
            set {
                this.IsDeployedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MemoryLocation {
            get {
                return this.MemoryLocationField;
            }
            set {
                this.MemoryLocationField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Controllers_DailyPrograms", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Controllers_DailyPrograms : object
    {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private Controller ControllerField;
        
        private System.Guid ControllerUIDField;
        
        private DailyProgram DailyProgramField;
        
        private System.Guid DailyProgramUIDField;
        
        private bool IsDepoloyedField;
        
        private short MemoryLocationField;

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
        public DailyProgram DailyProgram {
            get {
                return this.DailyProgramField;
            }
            set {
                this.DailyProgramField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid DailyProgramUID {
            get {
                return this.DailyProgramUIDField;
            }
            set {
                this.DailyProgramUIDField = value;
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Controllers_EventWeeklyPrograms", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Controllers_EventWeeklyPrograms : object
    {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private Controller ControllerField;
        
        private System.Guid ControllerUIDField;
        
        private bool IsDeployedField;
        
        private short MemoryLoacationField;
        
        private WeeklyProgram WeeklyProgramField;
        
        private System.Guid WeeklyProgramUIDField;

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
        public bool IsDeployed {
            get {
                return this.IsDeployedField;
            }
            set {
                this.IsDeployedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short MemoryLoacation {
            get {
                return this.MemoryLoacationField;
            }
            set {
                this.MemoryLoacationField = value;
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
        public System.Guid WeeklyProgramUID {
            get {
                return this.WeeklyProgramUIDField;
            }
            set {
                this.WeeklyProgramUIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Controllers_Holidays", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Controllers_Holidays : object
    {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private Controller ControllerField;
        
        private System.Guid ControllerUIDField;
        
        private Holiday HolidayField;
        
        private System.DateTime HolidayDateField;
        
        private byte HolidayTypeField;
        
        private bool IsDeployedField;
        
        private short MemoryLocationField;

        private System.Guid holidayUIDField;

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
        public Holiday Holiday {
            get {
                return this.HolidayField;
            }
            set {
                this.HolidayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime HolidayDate {
            get {
                return this.HolidayDateField;
            }
            set {
                this.HolidayDateField = value;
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
        public bool IsDeployed {
            get {
                return this.IsDeployedField;
            }
            set {
                this.IsDeployedField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid holidayUID {
            get {
                return this.holidayUIDField;
            }
            set {
                this.holidayUIDField = value;
            }
        }
    }
}
