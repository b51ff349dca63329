namespace RALNONO.Server.API.Bridge.Diagnostic {
    
    
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContract(Name = "LocalReflex", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference = true)]
    public class LocalReflex {
        
        private System.Nullable<byte> ActionTypeField;
        
        private System.Nullable<int> ActivationDelayField;
        
        private string ApiKeyField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private Controller ControllerField;
        
        private System.Guid ControllerUIDField;
        
        private Controllers_Reflexes[] Controllers_ReflexesField;
        
        private bool Controllers_ReflexesIsLoadedField;
        
        private string DescriptionField;
        
        private Input InputField;
        
        private System.Nullable<byte> InputStatusTypeField;
        
        private System.Guid InputUIDField;
        
        private bool IsActionTypeToggleField;
        
        private bool IsInputWPUsedField;
        
        private LocalReflexes_Outputs[] LocalReflexes_OutputsField;
        
        private bool LocalReflexes_OutputsIsLoadedField;
        
        private string NameField;
        
        private System.Guid UIDField;
        
        private byte UpdateStatusField;
        
        private WeeklyProgram WeeklyProgramField;
        
        private System.Nullable<System.Guid> WeeklyProgramUIDField;

        [System.Runtime.Serialization.DataMember]
        public System.Nullable<byte> ActionType {
            get {
                return this.ActionTypeField;
            }
            set {
                this.ActionTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<int> ActivationDelay {
            get {
                return this.ActivationDelayField;
            }
            set {
                this.ActivationDelayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public string ApiKey {
            get {
                return this.ApiKeyField;
            }
            set {
                this.ApiKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public Controller Controller {
            get {
                return this.ControllerField;
            }
            set {
                this.ControllerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public System.Guid ControllerUID {
            get {
                return this.ControllerUIDField;
            }
            set {
                this.ControllerUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public Controllers_Reflexes[] Controllers_Reflexes {
            get {
                return this.Controllers_ReflexesField;
            }
            set {
                this.Controllers_ReflexesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public bool Controllers_ReflexesIsLoaded {
            get {
                return this.Controllers_ReflexesIsLoadedField;
            }
            set {
                this.Controllers_ReflexesIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public Input Input {
            get {
                return this.InputField;
            }
            set {
                this.InputField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<byte> InputStatusType {
            get {
                return this.InputStatusTypeField;
            }
            set {
                this.InputStatusTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public System.Guid InputUID {
            get {
                return this.InputUIDField;
            }
            set {
                this.InputUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public bool IsActionTypeToggle {
            get {
                return this.IsActionTypeToggleField;
            }
            set {
                this.IsActionTypeToggleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public bool IsInputWPUsed {
            get {
                return this.IsInputWPUsedField;
            }
            set {
                this.IsInputWPUsedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public LocalReflexes_Outputs[] LocalReflexes_Outputs {
            get {
                return this.LocalReflexes_OutputsField;
            }
            set {
                this.LocalReflexes_OutputsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public bool LocalReflexes_OutputsIsLoaded {
            get {
                return this.LocalReflexes_OutputsIsLoadedField;
            }
            set {
                this.LocalReflexes_OutputsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public System.Guid UID {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public byte UpdateStatus {
            get {
                return this.UpdateStatusField;
            }
            set {
                this.UpdateStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public WeeklyProgram WeeklyProgram {
            get {
                return this.WeeklyProgramField;
            }
            set {
                this.WeeklyProgramField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<System.Guid> WeeklyProgramUID {
            get {
                return this.WeeklyProgramUIDField;
            }
            set {
                this.WeeklyProgramUIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContract(Name = "ExtendedInputInfo", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.ExtentedEntities", IsReference = true)]
    public class ExtendedInputInfo : Input {
        
        private bool ArmedField;
        
        private DigitalInputStatus DigitalStatusField;


        private string InputControllerNameField;

        private InputLogicalStatus LogicalField;
        
        private string NetworkNameField;
        
        private string SiteNameField;

        [System.Runtime.Serialization.DataMember]
        public bool Armed {
            get {
                return this.ArmedField;
            }
            set {
                this.ArmedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public DigitalInputStatus DigitalStatus {
            get {
                return this.DigitalStatusField;
            }
            set {
                this.DigitalStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public string InputControllerName {
            get {
                return this.InputControllerNameField;
            }
            set {
                this.InputControllerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public InputLogicalStatus Logical {
            get {
                return this.LogicalField;
            }
            set {
                this.LogicalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public string NetworkName {
            get {
                return this.NetworkNameField;
            }
            set {
                this.NetworkNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public string SiteName {
            get {
                return this.SiteNameField;
            }
            set {
                this.SiteNameField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContract(Name = "BioDevReader", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference = true)]
    public class BioDevReader {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private System.Nullable<System.DateTime> DisconnectTimeField;
        
        private string FirmwareVersionField;
        
        private string IPAddressField;
        
        private bool IsCardSupportedField;
        
        private bool IsEnrollmentReaderField;
        
        private bool IsFingerprintSupportedField;
        
        private bool IsKeypadSupportedField;
        
        private byte ManufacturerCodeField;
        
        private byte ModeOfOperationField;
        
        private string ModelField;
        
        private string NumberOfEnrolledCardholdersField;
        
        private byte PendingsField;
        
        private int PortField;
        
        private Reader ReaderField;
        
        private string ReaderModelField;
        
        private string RealReaderNameField;
        
        private byte ScanQualityField;
        
        private string SerialNumberField;
        
        private byte StatusField;
        
        private System.Guid UIDField;
        
        private int UserCapacityField;
        
        private int WiegandFormatField;

        [System.Runtime.Serialization.DataMember]
        public ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<System.DateTime> DisconnectTime {
            get {
                return this.DisconnectTimeField;
            }
            set {
                this.DisconnectTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public string FirmwareVersion {
            get {
                return this.FirmwareVersionField;
            }
            set {
                this.FirmwareVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public string IPAddress {
            get {
                return this.IPAddressField;
            }
            set {
                this.IPAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public bool IsCardSupported {
            get {
                return this.IsCardSupportedField;
            }
            set {
                this.IsCardSupportedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public bool IsEnrollmentReader {
            get {
                return this.IsEnrollmentReaderField;
            }
            set {
                this.IsEnrollmentReaderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public bool IsFingerprintSupported {
            get {
                return this.IsFingerprintSupportedField;
            }
            set {
                this.IsFingerprintSupportedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public bool IsKeypadSupported {
            get {
                return this.IsKeypadSupportedField;
            }
            set {
                this.IsKeypadSupportedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public byte ManufacturerCode {
            get {
                return this.ManufacturerCodeField;
            }
            set {
                this.ManufacturerCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public byte ModeOfOperation {
            get {
                return this.ModeOfOperationField;
            }
            set {
                this.ModeOfOperationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public string Model {
            get {
                return this.ModelField;
            }
            set {
                this.ModelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public string NumberOfEnrolledCardholders {
            get {
                return this.NumberOfEnrolledCardholdersField;
            }
            set {
                this.NumberOfEnrolledCardholdersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public byte Pendings {
            get {
                return this.PendingsField;
            }
            set {
                this.PendingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public int Port {
            get {
                return this.PortField;
            }
            set {
                this.PortField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public Reader Reader {
            get {
                return this.ReaderField;
            }
            set {
                this.ReaderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public string ReaderModel {
            get {
                return this.ReaderModelField;
            }
            set {
                this.ReaderModelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public string RealReaderName {
            get {
                return this.RealReaderNameField;
            }
            set {
                this.RealReaderNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public byte ScanQuality {
            get {
                return this.ScanQualityField;
            }
            set {
                this.ScanQualityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public string SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                this.SerialNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public byte Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public System.Guid UID {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public int UserCapacity {
            get {
                return this.UserCapacityField;
            }
            set {
                this.UserCapacityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public int WiegandFormat {
            get {
                return this.WiegandFormatField;
            }
            set {
                this.WiegandFormatField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContract(Name = "CardFormat", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference = true)]
    public class CardFormat {
        
        private short CardCodeLengthField;
        
        private byte CardCodePositionField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private bool IsSystemCardField;
        
        private Reader[] ReadersField;
        
        private bool ReadersIsLoadedField;
        
        private short SiteCodeLengthField;
        
        private short SiteCodePositionField;
        
        private string SiteCodeValueField;
        
        private System.Guid UIDField;

        [System.Runtime.Serialization.DataMember]
        public short CardCodeLength {
            get {
                return this.CardCodeLengthField;
            }
            set {
                this.CardCodeLengthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public byte CardCodePosition {
            get {
                return this.CardCodePositionField;
            }
            set {
                this.CardCodePositionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public bool IsSystemCard {
            get {
                return this.IsSystemCardField;
            }
            set {
                this.IsSystemCardField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public Reader[] Readers {
            get {
                return this.ReadersField;
            }
            set {
                this.ReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public bool ReadersIsLoaded {
            get {
                return this.ReadersIsLoadedField;
            }
            set {
                this.ReadersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public short SiteCodeLength {
            get {
                return this.SiteCodeLengthField;
            }
            set {
                this.SiteCodeLengthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public short SiteCodePosition {
            get {
                return this.SiteCodePositionField;
            }
            set {
                this.SiteCodePositionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public string SiteCodeValue {
            get {
                return this.SiteCodeValueField;
            }
            set {
                this.SiteCodeValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public System.Guid UID {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContract(Name = "SecurityLevel", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference = true)]
    public class SecurityLevel {
        
        private byte AccessAuthorizationTypeField;
        
        private bool ApplyApbToEscortField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private int DoorCloseDelayField;
        
        private byte DoorModeField;
        
        private int DoorOpenDelayField;
        
        private bool IsABPCancelledAfter50SecField;
        
        private bool IsAntiPassBackField;
        
        private bool IsDoorLockedifBufferFullField;
        
        private bool IsFreeAccessField;
        
        private bool IsNeedEscortActiveField;
        
        private bool IsToggleReaderField;
        
        private int LockOutDelayField;
        
        private Reader[] SecurityLeve1ReadersField;
        
        private bool SecurityLeve1ReadersIsLoadedField;
        
        private Reader[] SecurityLevel2ReadersField;
        
        private bool SecurityLevel2ReadersIsLoadedField;
        
        private System.Guid UIDField;

        [System.Runtime.Serialization.DataMember]
        public byte AccessAuthorizationType {
            get {
                return this.AccessAuthorizationTypeField;
            }
            set {
                this.AccessAuthorizationTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public bool ApplyApbToEscort {
            get {
                return this.ApplyApbToEscortField;
            }
            set {
                this.ApplyApbToEscortField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public int DoorCloseDelay {
            get {
                return this.DoorCloseDelayField;
            }
            set {
                this.DoorCloseDelayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public byte DoorMode {
            get {
                return this.DoorModeField;
            }
            set {
                this.DoorModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public int DoorOpenDelay {
            get {
                return this.DoorOpenDelayField;
            }
            set {
                this.DoorOpenDelayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public bool IsABPCancelledAfter50Sec {
            get {
                return this.IsABPCancelledAfter50SecField;
            }
            set {
                this.IsABPCancelledAfter50SecField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public bool IsAntiPassBack {
            get {
                return this.IsAntiPassBackField;
            }
            set {
                this.IsAntiPassBackField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public bool IsDoorLockedifBufferFull {
            get {
                return this.IsDoorLockedifBufferFullField;
            }
            set {
                this.IsDoorLockedifBufferFullField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public bool IsFreeAccess {
            get {
                return this.IsFreeAccessField;
            }
            set {
                this.IsFreeAccessField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public bool IsNeedEscortActive {
            get {
                return this.IsNeedEscortActiveField;
            }
            set {
                this.IsNeedEscortActiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public bool IsToggleReader {
            get {
                return this.IsToggleReaderField;
            }
            set {
                this.IsToggleReaderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public int LockOutDelay {
            get {
                return this.LockOutDelayField;
            }
            set {
                this.LockOutDelayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public Reader[] SecurityLeve1Readers {
            get {
                return this.SecurityLeve1ReadersField;
            }
            set {
                this.SecurityLeve1ReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public bool SecurityLeve1ReadersIsLoaded {
            get {
                return this.SecurityLeve1ReadersIsLoadedField;
            }
            set {
                this.SecurityLeve1ReadersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public Reader[] SecurityLevel2Readers {
            get {
                return this.SecurityLevel2ReadersField;
            }
            set {
                this.SecurityLevel2ReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public bool SecurityLevel2ReadersIsLoaded {
            get {
                return this.SecurityLevel2ReadersIsLoadedField;
            }
            set {
                this.SecurityLevel2ReadersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public System.Guid UID {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContract(Name = "CrisisLevelScenarios_Readers", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference = true)]
    public class CrisisLevelScenarios_Readers {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private byte CrisisLevelField;
        
        private CrisisLevelScenario CrisisLevelScenarioField;
        
        private Reader ReaderField;
        
        private System.Guid ReaderUIDField;
        
        private System.Guid ScenarioUIDField;

        [System.Runtime.Serialization.DataMember]
        public ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public byte CrisisLevel {
            get {
                return this.CrisisLevelField;
            }
            set {
                this.CrisisLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public CrisisLevelScenario CrisisLevelScenario {
            get {
                return this.CrisisLevelScenarioField;
            }
            set {
                this.CrisisLevelScenarioField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public Reader Reader {
            get {
                return this.ReaderField;
            }
            set {
                this.ReaderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public System.Guid ReaderUID {
            get {
                return this.ReaderUIDField;
            }
            set {
                this.ReaderUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public System.Guid ScenarioUID {
            get {
                return this.ScenarioUIDField;
            }
            set {
                this.ScenarioUIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContract(Name = "LiftLocalReflex", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference = true)]
    public class LiftLocalReflex {
        
        private ObjectChangeTracker ChangeTrackerField;

        private Controllers_Reflexes[] Controllers_ReflexesField;
        
        private bool Controllers_ReflexesIsLoadedField;
        
        private LiftLocalReflexes_Outputs[] LiftLocalReflexes_OutputsField;
        
        private bool LiftLocalReflexes_OutputsIsLoadedField;
        
        private LiftNetworkReflex LiftNetworkReflexField;
        
        private System.Guid LiftNetworkReflexUIDField;
        
        private short MemoryLocationField;
        
        private string NameField;
        
        private Reader ReaderField;
        
        private byte ReaderNumberField;
        
        private System.Guid ReaderUIDField;
        
        private System.Guid UIDField;

        [System.Runtime.Serialization.DataMember]
        public ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public Controllers_Reflexes[] Controllers_Reflexes {
            get {
                return this.Controllers_ReflexesField;
            }
            set {
                this.Controllers_ReflexesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public bool Controllers_ReflexesIsLoaded {
            get {
                return this.Controllers_ReflexesIsLoadedField;
            }
            set {
                this.Controllers_ReflexesIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public LiftLocalReflexes_Outputs[] LiftLocalReflexes_Outputs {
            get {
                return this.LiftLocalReflexes_OutputsField;
            }
            set {
                this.LiftLocalReflexes_OutputsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public bool LiftLocalReflexes_OutputsIsLoaded {
            get {
                return this.LiftLocalReflexes_OutputsIsLoadedField;
            }
            set {
                this.LiftLocalReflexes_OutputsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public LiftNetworkReflex LiftNetworkReflex {
            get {
                return this.LiftNetworkReflexField;
            }
            set {
                this.LiftNetworkReflexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public System.Guid LiftNetworkReflexUID {
            get {
                return this.LiftNetworkReflexUIDField;
            }
            set {
                this.LiftNetworkReflexUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public short MemoryLocation {
            get {
                return this.MemoryLocationField;
            }
            set {
                this.MemoryLocationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public Reader Reader {
            get {
                return this.ReaderField;
            }
            set {
                this.ReaderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public byte ReaderNumber {
            get {
                return this.ReaderNumberField;
            }
            set {
                this.ReaderNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public System.Guid ReaderUID {
            get {
                return this.ReaderUIDField;
            }
            set {
                this.ReaderUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public System.Guid UID {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContract(Name = "BioDevCardholder", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference = true)]
    public class BioDevCardholder {
        
        private BioDevFingerprint[] BioDevFingerprintsField;
        
        private bool BioDevFingerprintsIsLoadedField;
        
        private string BioUIDField;
        
        private Cardholder CardholderField;
        
        private Card[] CardsField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private System.Guid UIDField;

        [System.Runtime.Serialization.DataMember]
        public BioDevFingerprint[] BioDevFingerprints {
            get {
                return this.BioDevFingerprintsField;
            }
            set {
                this.BioDevFingerprintsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public bool BioDevFingerprintsIsLoaded {
            get {
                return this.BioDevFingerprintsIsLoadedField;
            }
            set {
                this.BioDevFingerprintsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public string BioUID {
            get {
                return this.BioUIDField;
            }
            set {
                this.BioUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public Cardholder Cardholder {
            get {
                return this.CardholderField;
            }
            set {
                this.CardholderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public Card[] Cards {
            get {
                return this.CardsField;
            }
            set {
                this.CardsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
        public ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMember]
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
