namespace RALNONO.Server.API.Bridge.AlarmZone {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceResponse", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Services")]
    public class ServiceResponse {
        
        private int AffectedEntityNumberField;
        
        private string CaptionFormatStringField;
        
        private string[] CaptionParametersField;
        
        private ErrorData[] ErrorMessagesField;
        
        private bool ErrorOccurredField;
        
        private ServiceResponseErrorType ErrorTypeField;
        
        private System.Guid[] FailedUidListField;
        
        private string SendWorkstationNameField;
        
        private string SenderUserNameField;
        
        private System.Guid SenderUserUIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AffectedEntityNumber {
            get {
                return this.AffectedEntityNumberField;
            }
            set {
                this.AffectedEntityNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CaptionFormatString {
            get {
                return this.CaptionFormatStringField;
            }
            set {
                this.CaptionFormatStringField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] CaptionParameters {
            get {
                return this.CaptionParametersField;
            }
            set {
                this.CaptionParametersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ErrorData[] ErrorMessages {
            get {
                return this.ErrorMessagesField;
            }
            set {
                this.ErrorMessagesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ErrorOccurred {
            get {
                return this.ErrorOccurredField;
            }
            set {
                this.ErrorOccurredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ServiceResponseErrorType ErrorType {
            get {
                return this.ErrorTypeField;
            }
            set {
                this.ErrorTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid[] FailedUidList {
            get {
                return this.FailedUidListField;
            }
            set {
                this.FailedUidListField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SendWorkstationName {
            get {
                return this.SendWorkstationNameField;
            }
            set {
                this.SendWorkstationNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SenderUserName {
            get {
                return this.SenderUserNameField;
            }
            set {
                this.SenderUserNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid SenderUserUID {
            get {
                return this.SenderUserUIDField;
            }
            set {
                this.SenderUserUIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorData", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Services")]
    public class ErrorData {
        
        private string[] ErrorParamsField;
        
        private ErrorType ErrorTypeField;
        
        private string MessageField;
        
        private bool ParametersAreTranslatableField;
        
        private string SenderTypeField;
        
        private System.Guid SenderUidField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] ErrorParams {
            get {
                return this.ErrorParamsField;
            }
            set {
                this.ErrorParamsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ErrorType ErrorType {
            get {
                return this.ErrorTypeField;
            }
            set {
                this.ErrorTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ParametersAreTranslatable {
            get {
                return this.ParametersAreTranslatableField;
            }
            set {
                this.ParametersAreTranslatableField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SenderType {
            get {
                return this.SenderTypeField;
            }
            set {
                this.SenderTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid SenderUid {
            get {
                return this.SenderUidField;
            }
            set {
                this.SenderUidField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InputGroup", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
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
        
        private bool IsWPStatusArmField;
        
        private System.Nullable<System.DateTime> LastAlarmActionDateField;
        
        private System.DateTime LastOperationDateTimeField;
        
        private System.Nullable<short> ManualActionDurationMinutesField;
        
        private System.Nullable<short> ManualActionDurationSecondsField;
        
        private byte ManualActionTypeField;
        
        private System.Nullable<System.Guid> ManualActionUserUIDField;
        
        private string NameField;
        
        private byte PreAlarmDelayField;
        
        private System.Nullable<System.Guid> PreAlarmProcessUIDField;
        
        private Profiles_InputGroups[] Profiles_InputGroupsField;
        
        private bool Profiles_InputGroupsIsLoadedField;
        
        private Reader[] ReadersField;
        
        private bool ReadersIsLoadedField;
        
        private System.Guid UIDField;
        
        private User UserField;
        
        private System.Nullable<bool> WasPastConstantArmField;
        
        private System.Nullable<bool> WasWPArmWhenManualDefinedField;
        
        private WeeklyProgram WeeklyProgramField;
        
        private System.Nullable<System.Guid> WeeklyProgramUIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> ActualMode {
            get {
                return this.ActualModeField;
            }
            set {
                this.ActualModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> AlarmStatus {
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
        public System.Nullable<System.Guid> GalaxyControllerUID {
            get {
                return this.GalaxyControllerUIDField;
            }
            set {
                this.GalaxyControllerUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> GalaxyGroupNum {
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
        public bool IsWPStatusArm {
            get {
                return this.IsWPStatusArmField;
            }
            set {
                this.IsWPStatusArmField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastAlarmActionDate {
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
        public System.Nullable<short> ManualActionDurationMinutes {
            get {
                return this.ManualActionDurationMinutesField;
            }
            set {
                this.ManualActionDurationMinutesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<short> ManualActionDurationSeconds {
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
        public System.Nullable<System.Guid> ManualActionUserUID {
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
        public byte PreAlarmDelay {
            get {
                return this.PreAlarmDelayField;
            }
            set {
                this.PreAlarmDelayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> PreAlarmProcessUID {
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
        public System.Nullable<bool> WasPastConstantArm {
            get {
                return this.WasPastConstantArmField;
            }
            set {
                this.WasPastConstantArmField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> WasWPArmWhenManualDefined {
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ObjectChangeTracker", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class ObjectChangeTracker {
        
        private ExtendedPropertiesDictionary ExtendedPropertiesField;
        
        private ObjectsAddedToCollectionProperties ObjectsAddedToCollectionPropertiesField;
        
        private ObjectsRemovedFromCollectionProperties ObjectsRemovedFromCollectionPropertiesField;
        
        private OriginalValuesDictionary OriginalValuesField;
        
        private ObjectState StateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ExtendedPropertiesDictionary ExtendedProperties {
            get {
                return this.ExtendedPropertiesField;
            }
            set {
                this.ExtendedPropertiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectsAddedToCollectionProperties ObjectsAddedToCollectionProperties {
            get {
                return this.ObjectsAddedToCollectionPropertiesField;
            }
            set {
                this.ObjectsAddedToCollectionPropertiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectsRemovedFromCollectionProperties ObjectsRemovedFromCollectionProperties {
            get {
                return this.ObjectsRemovedFromCollectionPropertiesField;
            }
            set {
                this.ObjectsRemovedFromCollectionPropertiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OriginalValuesDictionary OriginalValues {
            get {
                return this.OriginalValuesField;
            }
            set {
                this.OriginalValuesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectState State {
            get {
                return this.StateField;
            }
            set {
                this.StateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Controller", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Controller {
        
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
}
