namespace RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LocalReflex", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class LocalReflex
    {
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> ActionType
        {
            get
            {
                return this.ActionTypeField;
            }
            set
            {
                this.ActionTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ActivationDelay
        {
            get
            {
                return this.ActivationDelayField;
            }
            set
            {
                this.ActivationDelayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApiKey
        {
            get
            {
                return this.ApiKeyField;
            }
            set
            {
                this.ApiKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                return this.ChangeTrackerField;
            }
            set
            {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Controller Controller
        {
            get
            {
                return this.ControllerField;
            }
            set
            {
                this.ControllerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ControllerUID
        {
            get
            {
                return this.ControllerUIDField;
            }
            set
            {
                this.ControllerUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Controllers_Reflexes[] Controllers_Reflexes
        {
            get
            {
                return this.Controllers_ReflexesField;
            }
            set
            {
                this.Controllers_ReflexesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_ReflexesIsLoaded
        {
            get
            {
                return this.Controllers_ReflexesIsLoadedField;
            }
            set
            {
                this.Controllers_ReflexesIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Input Input
        {
            get
            {
                return this.InputField;
            }
            set
            {
                this.InputField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> InputStatusType
        {
            get
            {
                return this.InputStatusTypeField;
            }
            set
            {
                this.InputStatusTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid InputUID
        {
            get
            {
                return this.InputUIDField;
            }
            set
            {
                this.InputUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActionTypeToggle
        {
            get
            {
                return this.IsActionTypeToggleField;
            }
            set
            {
                this.IsActionTypeToggleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsInputWPUsed
        {
            get
            {
                return this.IsInputWPUsedField;
            }
            set
            {
                this.IsInputWPUsedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LocalReflexes_Outputs[] LocalReflexes_Outputs
        {
            get
            {
                return this.LocalReflexes_OutputsField;
            }
            set
            {
                this.LocalReflexes_OutputsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LocalReflexes_OutputsIsLoaded
        {
            get
            {
                return this.LocalReflexes_OutputsIsLoadedField;
            }
            set
            {
                this.LocalReflexes_OutputsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID
        {
            get
            {
                return this.UIDField;
            }
            set
            {
                this.UIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte UpdateStatus
        {
            get
            {
                return this.UpdateStatusField;
            }
            set
            {
                this.UpdateStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WeeklyProgram WeeklyProgram
        {
            get
            {
                return this.WeeklyProgramField;
            }
            set
            {
                this.WeeklyProgramField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> WeeklyProgramUID
        {
            get
            {
                return this.WeeklyProgramUIDField;
            }
            set
            {
                this.WeeklyProgramUIDField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Output", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Output
    {
        
        private AccessGroupUnit[] AccessGroupUnitsField;
        
        private bool AccessGroupUnitsIsLoadedField;
        
        private string ApiKeyField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private byte ConstantStateField;
        
        private Controller ControllerField;
        
        private short ControllerTypeNumberField;
        
        private System.Guid ControllerUIDField;
        
        private string DescriptionField;
        
        private Reader[] FirstOutputReadersField;
        
        private bool FirstOutputReadersIsLoadedField;
        
        private bool IsSharedField;
        
        private LiftLocalReflexes_Outputs[] LiftLocalReflexes_OutputsField;
        
        private bool LiftLocalReflexes_OutputsIsLoadedField;
        
        private System.Nullable<System.Guid> LiftReaderUIDField;
        
        private LocalReflexes_Outputs[] LocalReflexes_OutputsField;
        
        private bool LocalReflexes_OutputsIsLoadedField;
        
        private Reader[] MotorizedRelayReadersField;
        
        private bool MotorizedRelayReadersIsLoadedField;
        
        private string NameField;
        
        private short NumberField;
        
        private System.Guid OwnerSiteUIDField;
        
        private Reader ReaderField;
        
        private Reader[] SecondOutputReadersField;
        
        private bool SecondOutputReadersIsLoadedField;
        
        private string SelfControllerNameField;
        
        private string SelfNetworkNameField;
        
        private string SelfSiteNameField;
        
        private Site SiteField;
        
        private Site[] SitesField;
        
        private bool SitesIsLoadedField;
        
        private System.Guid UIDField;
        
        private byte UpdateStatusField;
        
        private WeeklyProgram WeeklyProgramField;
        
        private System.Nullable<System.Guid> WeeklyProgramUIDField;
        
        private string WrongDataInfoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AccessGroupUnit[] AccessGroupUnits
        {
            get
            {
                return this.AccessGroupUnitsField;
            }
            set
            {
                this.AccessGroupUnitsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AccessGroupUnitsIsLoaded
        {
            get
            {
                return this.AccessGroupUnitsIsLoadedField;
            }
            set
            {
                this.AccessGroupUnitsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApiKey
        {
            get
            {
                return this.ApiKeyField;
            }
            set
            {
                this.ApiKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                return this.ChangeTrackerField;
            }
            set
            {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ConstantState
        {
            get
            {
                return this.ConstantStateField;
            }
            set
            {
                this.ConstantStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Controller Controller
        {
            get
            {
                return this.ControllerField;
            }
            set
            {
                this.ControllerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short ControllerTypeNumber
        {
            get
            {
                return this.ControllerTypeNumberField;
            }
            set
            {
                this.ControllerTypeNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ControllerUID
        {
            get
            {
                return this.ControllerUIDField;
            }
            set
            {
                this.ControllerUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Reader[] FirstOutputReaders
        {
            get
            {
                return this.FirstOutputReadersField;
            }
            set
            {
                this.FirstOutputReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FirstOutputReadersIsLoaded
        {
            get
            {
                return this.FirstOutputReadersIsLoadedField;
            }
            set
            {
                this.FirstOutputReadersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsShared
        {
            get
            {
                return this.IsSharedField;
            }
            set
            {
                this.IsSharedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LiftLocalReflexes_Outputs[] LiftLocalReflexes_Outputs
        {
            get
            {
                return this.LiftLocalReflexes_OutputsField;
            }
            set
            {
                this.LiftLocalReflexes_OutputsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LiftLocalReflexes_OutputsIsLoaded
        {
            get
            {
                return this.LiftLocalReflexes_OutputsIsLoadedField;
            }
            set
            {
                this.LiftLocalReflexes_OutputsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> LiftReaderUID
        {
            get
            {
                return this.LiftReaderUIDField;
            }
            set
            {
                this.LiftReaderUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LocalReflexes_Outputs[] LocalReflexes_Outputs
        {
            get
            {
                return this.LocalReflexes_OutputsField;
            }
            set
            {
                this.LocalReflexes_OutputsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LocalReflexes_OutputsIsLoaded
        {
            get
            {
                return this.LocalReflexes_OutputsIsLoadedField;
            }
            set
            {
                this.LocalReflexes_OutputsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Reader[] MotorizedRelayReaders
        {
            get
            {
                return this.MotorizedRelayReadersField;
            }
            set
            {
                this.MotorizedRelayReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MotorizedRelayReadersIsLoaded
        {
            get
            {
                return this.MotorizedRelayReadersIsLoadedField;
            }
            set
            {
                this.MotorizedRelayReadersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short Number
        {
            get
            {
                return this.NumberField;
            }
            set
            {
                this.NumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid OwnerSiteUID
        {
            get
            {
                return this.OwnerSiteUIDField;
            }
            set
            {
                this.OwnerSiteUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Reader Reader
        {
            get
            {
                return this.ReaderField;
            }
            set
            {
                this.ReaderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Reader[] SecondOutputReaders
        {
            get
            {
                return this.SecondOutputReadersField;
            }
            set
            {
                this.SecondOutputReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SecondOutputReadersIsLoaded
        {
            get
            {
                return this.SecondOutputReadersIsLoadedField;
            }
            set
            {
                this.SecondOutputReadersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfControllerName
        {
            get
            {
                return this.SelfControllerNameField;
            }
            set
            {
                this.SelfControllerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfNetworkName
        {
            get
            {
                return this.SelfNetworkNameField;
            }
            set
            {
                this.SelfNetworkNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfSiteName
        {
            get
            {
                return this.SelfSiteNameField;
            }
            set
            {
                this.SelfSiteNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Site Site
        {
            get
            {
                return this.SiteField;
            }
            set
            {
                this.SiteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Site[] Sites
        {
            get
            {
                return this.SitesField;
            }
            set
            {
                this.SitesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SitesIsLoaded
        {
            get
            {
                return this.SitesIsLoadedField;
            }
            set
            {
                this.SitesIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID
        {
            get
            {
                return this.UIDField;
            }
            set
            {
                this.UIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte UpdateStatus
        {
            get
            {
                return this.UpdateStatusField;
            }
            set
            {
                this.UpdateStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WeeklyProgram WeeklyProgram
        {
            get
            {
                return this.WeeklyProgramField;
            }
            set
            {
                this.WeeklyProgramField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> WeeklyProgramUID
        {
            get
            {
                return this.WeeklyProgramUIDField;
            }
            set
            {
                this.WeeklyProgramUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WrongDataInfo
        {
            get
            {
                return this.WrongDataInfoField;
            }
            set
            {
                this.WrongDataInfoField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BioDevReader", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class BioDevReader
    {
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                return this.ChangeTrackerField;
            }
            set
            {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DisconnectTime
        {
            get
            {
                return this.DisconnectTimeField;
            }
            set
            {
                this.DisconnectTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirmwareVersion
        {
            get
            {
                return this.FirmwareVersionField;
            }
            set
            {
                this.FirmwareVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IPAddress
        {
            get
            {
                return this.IPAddressField;
            }
            set
            {
                this.IPAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCardSupported
        {
            get
            {
                return this.IsCardSupportedField;
            }
            set
            {
                this.IsCardSupportedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEnrollmentReader
        {
            get
            {
                return this.IsEnrollmentReaderField;
            }
            set
            {
                this.IsEnrollmentReaderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsFingerprintSupported
        {
            get
            {
                return this.IsFingerprintSupportedField;
            }
            set
            {
                this.IsFingerprintSupportedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsKeypadSupported
        {
            get
            {
                return this.IsKeypadSupportedField;
            }
            set
            {
                this.IsKeypadSupportedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ManufacturerCode
        {
            get
            {
                return this.ManufacturerCodeField;
            }
            set
            {
                this.ManufacturerCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ModeOfOperation
        {
            get
            {
                return this.ModeOfOperationField;
            }
            set
            {
                this.ModeOfOperationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Model
        {
            get
            {
                return this.ModelField;
            }
            set
            {
                this.ModelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumberOfEnrolledCardholders
        {
            get
            {
                return this.NumberOfEnrolledCardholdersField;
            }
            set
            {
                this.NumberOfEnrolledCardholdersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte Pendings
        {
            get
            {
                return this.PendingsField;
            }
            set
            {
                this.PendingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Port
        {
            get
            {
                return this.PortField;
            }
            set
            {
                this.PortField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Reader Reader
        {
            get
            {
                return this.ReaderField;
            }
            set
            {
                this.ReaderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReaderModel
        {
            get
            {
                return this.ReaderModelField;
            }
            set
            {
                this.ReaderModelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RealReaderName
        {
            get
            {
                return this.RealReaderNameField;
            }
            set
            {
                this.RealReaderNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ScanQuality
        {
            get
            {
                return this.ScanQualityField;
            }
            set
            {
                this.ScanQualityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SerialNumber
        {
            get
            {
                return this.SerialNumberField;
            }
            set
            {
                this.SerialNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte Status
        {
            get
            {
                return this.StatusField;
            }
            set
            {
                this.StatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID
        {
            get
            {
                return this.UIDField;
            }
            set
            {
                this.UIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int UserCapacity
        {
            get
            {
                return this.UserCapacityField;
            }
            set
            {
                this.UserCapacityField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CardFormat", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class CardFormat
    {
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short CardCodeLength
        {
            get
            {
                return this.CardCodeLengthField;
            }
            set
            {
                this.CardCodeLengthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte CardCodePosition
        {
            get
            {
                return this.CardCodePositionField;
            }
            set
            {
                this.CardCodePositionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                return this.ChangeTrackerField;
            }
            set
            {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSystemCard
        {
            get
            {
                return this.IsSystemCardField;
            }
            set
            {
                this.IsSystemCardField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Reader[] Readers
        {
            get
            {
                return this.ReadersField;
            }
            set
            {
                this.ReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReadersIsLoaded
        {
            get
            {
                return this.ReadersIsLoadedField;
            }
            set
            {
                this.ReadersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short SiteCodeLength
        {
            get
            {
                return this.SiteCodeLengthField;
            }
            set
            {
                this.SiteCodeLengthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short SiteCodePosition
        {
            get
            {
                return this.SiteCodePositionField;
            }
            set
            {
                this.SiteCodePositionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SiteCodeValue
        {
            get
            {
                return this.SiteCodeValueField;
            }
            set
            {
                this.SiteCodeValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID
        {
            get
            {
                return this.UIDField;
            }
            set
            {
                this.UIDField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SecurityLevel", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class SecurityLevel
    {
        
        private byte AccessAuthorizationTypeField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte AccessAuthorizationType
        {
            get
            {
                return this.AccessAuthorizationTypeField;
            }
            set
            {
                this.AccessAuthorizationTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                return this.ChangeTrackerField;
            }
            set
            {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DoorCloseDelay
        {
            get
            {
                return this.DoorCloseDelayField;
            }
            set
            {
                this.DoorCloseDelayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte DoorMode
        {
            get
            {
                return this.DoorModeField;
            }
            set
            {
                this.DoorModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DoorOpenDelay
        {
            get
            {
                return this.DoorOpenDelayField;
            }
            set
            {
                this.DoorOpenDelayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsABPCancelledAfter50Sec
        {
            get
            {
                return this.IsABPCancelledAfter50SecField;
            }
            set
            {
                this.IsABPCancelledAfter50SecField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAntiPassBack
        {
            get
            {
                return this.IsAntiPassBackField;
            }
            set
            {
                this.IsAntiPassBackField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDoorLockedifBufferFull
        {
            get
            {
                return this.IsDoorLockedifBufferFullField;
            }
            set
            {
                this.IsDoorLockedifBufferFullField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsFreeAccess
        {
            get
            {
                return this.IsFreeAccessField;
            }
            set
            {
                this.IsFreeAccessField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsNeedEscortActive
        {
            get
            {
                return this.IsNeedEscortActiveField;
            }
            set
            {
                this.IsNeedEscortActiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsToggleReader
        {
            get
            {
                return this.IsToggleReaderField;
            }
            set
            {
                this.IsToggleReaderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LockOutDelay
        {
            get
            {
                return this.LockOutDelayField;
            }
            set
            {
                this.LockOutDelayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Reader[] SecurityLeve1Readers
        {
            get
            {
                return this.SecurityLeve1ReadersField;
            }
            set
            {
                this.SecurityLeve1ReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SecurityLeve1ReadersIsLoaded
        {
            get
            {
                return this.SecurityLeve1ReadersIsLoadedField;
            }
            set
            {
                this.SecurityLeve1ReadersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Reader[] SecurityLevel2Readers
        {
            get
            {
                return this.SecurityLevel2ReadersField;
            }
            set
            {
                this.SecurityLevel2ReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SecurityLevel2ReadersIsLoaded
        {
            get
            {
                return this.SecurityLevel2ReadersIsLoadedField;
            }
            set
            {
                this.SecurityLevel2ReadersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID
        {
            get
            {
                return this.UIDField;
            }
            set
            {
                this.UIDField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccessGroupUnit", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class AccessGroupUnit
    {
        
        private AccessGroup AccessGroupField;
        
        private System.Guid AccessGroupUIDField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private byte CrisisLevelField;
        
        private Output OutputField;
        
        private Reader ReaderField;
        
        private System.Guid ReaderUIDField;
        
        private System.Nullable<System.Guid> RelayUIDField;
        
        private string SelfAccessGroupNameField;
        
        private string SelfControllerNameField;
        
        private string SelfNetworkNameField;
        
        private int SelfReaderFunctionIDsField;
        
        private string SelfReaderNameField;
        
        private string SelfRelayNameField;
        
        private string SelfWeeklyProgramNameField;
        
        private System.Guid UIDField;
        
        private WeeklyProgram WeeklyProgramField;
        
        private System.Guid WeeklyProgramUIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AccessGroup AccessGroup
        {
            get
            {
                return this.AccessGroupField;
            }
            set
            {
                this.AccessGroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid AccessGroupUID
        {
            get
            {
                return this.AccessGroupUIDField;
            }
            set
            {
                this.AccessGroupUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                return this.ChangeTrackerField;
            }
            set
            {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte CrisisLevel
        {
            get
            {
                return this.CrisisLevelField;
            }
            set
            {
                this.CrisisLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Output Output
        {
            get
            {
                return this.OutputField;
            }
            set
            {
                this.OutputField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Reader Reader
        {
            get
            {
                return this.ReaderField;
            }
            set
            {
                this.ReaderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ReaderUID
        {
            get
            {
                return this.ReaderUIDField;
            }
            set
            {
                this.ReaderUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> RelayUID
        {
            get
            {
                return this.RelayUIDField;
            }
            set
            {
                this.RelayUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfAccessGroupName
        {
            get
            {
                return this.SelfAccessGroupNameField;
            }
            set
            {
                this.SelfAccessGroupNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfControllerName
        {
            get
            {
                return this.SelfControllerNameField;
            }
            set
            {
                this.SelfControllerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfNetworkName
        {
            get
            {
                return this.SelfNetworkNameField;
            }
            set
            {
                this.SelfNetworkNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SelfReaderFunctionIDs
        {
            get
            {
                return this.SelfReaderFunctionIDsField;
            }
            set
            {
                this.SelfReaderFunctionIDsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfReaderName
        {
            get
            {
                return this.SelfReaderNameField;
            }
            set
            {
                this.SelfReaderNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfRelayName
        {
            get
            {
                return this.SelfRelayNameField;
            }
            set
            {
                this.SelfRelayNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfWeeklyProgramName
        {
            get
            {
                return this.SelfWeeklyProgramNameField;
            }
            set
            {
                this.SelfWeeklyProgramNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID
        {
            get
            {
                return this.UIDField;
            }
            set
            {
                this.UIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WeeklyProgram WeeklyProgram
        {
            get
            {
                return this.WeeklyProgramField;
            }
            set
            {
                this.WeeklyProgramField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid WeeklyProgramUID
        {
            get
            {
                return this.WeeklyProgramUIDField;
            }
            set
            {
                this.WeeklyProgramUIDField = value;
            }
        }
    }
    
}
