namespace RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs
{
    /// <summary>
    /// Класс, хранящий информацию о посетителе в рамках визита.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Visits_Visitors", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Visits_Visitors
    {
        
        private Cardholder CardholderField;
        
        private System.Guid CardholderUIDField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private System.Nullable<System.DateTime> CheckinDateTimeField;
        
        private string DepositRackNumberField;
        
        private System.Nullable<System.DateTime> EndVisitDateTimeField;
        
        private bool IsNeedEscortField;
        
        private bool IsSecurityPermissionRequiredField;
        
        private bool IsSingleBadgeField;
        
        private System.Nullable<System.DateTime> StartVisitDateTimeField;
        
        private System.Guid UIDField;
        
        private Visit VisitField;
        
        private System.Guid VisitUIDField;
        
        private byte VisitorVisitStatusField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cardholder Cardholder
        {
            get
            {
                return this.CardholderField;
            }
            set
            {
                this.CardholderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid CardholderUID
        {
            get
            {
                return this.CardholderUIDField;
            }
            set
            {
                this.CardholderUIDField = value;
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
        public System.Nullable<System.DateTime> CheckinDateTime
        {
            get
            {
                return this.CheckinDateTimeField;
            }
            set
            {
                this.CheckinDateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DepositRackNumber
        {
            get
            {
                return this.DepositRackNumberField;
            }
            set
            {
                this.DepositRackNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> EndVisitDateTime
        {
            get
            {
                return this.EndVisitDateTimeField;
            }
            set
            {
                this.EndVisitDateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsNeedEscort
        {
            get
            {
                return this.IsNeedEscortField;
            }
            set
            {
                this.IsNeedEscortField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSecurityPermissionRequired
        {
            get
            {
                return this.IsSecurityPermissionRequiredField;
            }
            set
            {
                this.IsSecurityPermissionRequiredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSingleBadge
        {
            get
            {
                return this.IsSingleBadgeField;
            }
            set
            {
                this.IsSingleBadgeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> StartVisitDateTime
        {
            get
            {
                return this.StartVisitDateTimeField;
            }
            set
            {
                this.StartVisitDateTimeField = value;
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
        public Visit Visit
        {
            get
            {
                return this.VisitField;
            }
            set
            {
                this.VisitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid VisitUID
        {
            get
            {
                return this.VisitUIDField;
            }
            set
            {
                this.VisitUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte VisitorVisitStatus
        {
            get
            {
                return this.VisitorVisitStatusField;
            }
            set
            {
                this.VisitorVisitStatusField = value;
            }
        }
    }
    
    /// <summary>
    /// Класс описывает отпечаток пальца владельца карты биометрического устройства.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BioDevFingerprint", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class BioDevFingerprint 
    {
        
        private BioDevCardholder BioDevCardholderField;
        
        private System.Guid CardholderUIDField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private byte[] DataField;
        
        private byte IndexField;
        
        private byte QualityField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BioDevCardholder BioDevCardholder
        {
            get
            {
                return this.BioDevCardholderField;
            }
            set
            {
                this.BioDevCardholderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid CardholderUID
        {
            get
            {
                return this.CardholderUIDField;
            }
            set
            {
                this.CardholderUIDField = value;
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
        public byte[] Data
        {
            get
            {
                return this.DataField;
            }
            set
            {
                this.DataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte Index
        {
            get
            {
                return this.IndexField;
            }
            set
            {
                this.IndexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte Quality
        {
            get
            {
                return this.QualityField;
            }
            set
            {
                this.QualityField = value;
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
    
    /// <summary>
    /// Класс, используемый для описания дополнительных свойств объекта.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ExtendedPropertiesDictionary", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", ItemName="ExtendedProperties", KeyName="Name", ValueName="ExtendedProperty")]
    public class ExtendedPropertiesDictionary : System.Collections.Generic.Dictionary<string, object>
    {
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ObjectsAddedToCollectionProperties", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", ItemName="AddedObjectsForProperty", KeyName="CollectionPropertyName", ValueName="AddedObjects")]
    public class ObjectsAddedToCollectionProperties : System.Collections.Generic.Dictionary<string, ObjectList>
    {
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ObjectsRemovedFromCollectionProperties", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", ItemName="DeletedObjectsForProperty", KeyName="CollectionPropertyName", ValueName="DeletedObjects")]
    public class ObjectsRemovedFromCollectionProperties : System.Collections.Generic.Dictionary<string, ObjectList>
    {
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="OriginalValuesDictionary", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", ItemName="OriginalValues", KeyName="Name", ValueName="OriginalValue")]
    public class OriginalValuesDictionary : System.Collections.Generic.Dictionary<string, object>
    {
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ObjectList", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", ItemName="ObjectValue")]
    public class ObjectList : System.Collections.Generic.List<object>
    {
    }
    
    /// <summary>
    /// Класс, хранящий информацию о функциях считывателя.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReaderFunction", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class ReaderFunction 
    {
        
        private Card[] CardsField;
        
        private bool CardsIsLoadedField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private string ColorField;
        
        private int FunctionIDField;
        
        private string NameField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Card[] Cards
        {
            get
            {
                return this.CardsField;
            }
            set
            {
                this.CardsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CardsIsLoaded
        {
            get
            {
                return this.CardsIsLoadedField;
            }
            set
            {
                this.CardsIsLoadedField = value;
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
        public string Color
        {
            get
            {
                return this.ColorField;
            }
            set
            {
                this.ColorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FunctionID
        {
            get
            {
                return this.FunctionIDField;
            }
            set
            {
                this.FunctionIDField = value;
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
    }
    
    /// <summary>
    /// Класс, связывающий карту с контроллером.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Controllers_Cards", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Controllers_Cards 
    {
        
        private Card CardField;
        
        private System.Guid CardUIDField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private Controller ControllerField;
        
        private System.Guid ControllerUIDField;
        
        private bool IsDeployedField;
        
        private int MemoryLocationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Card Card
        {
            get
            {
                return this.CardField;
            }
            set
            {
                this.CardField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid CardUID
        {
            get
            {
                return this.CardUIDField;
            }
            set
            {
                this.CardUIDField = value;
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
        public bool IsDeployed
        {
            get
            {
                return this.IsDeployedField;
            }
            set
            {
                this.IsDeployedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MemoryLocation
        {
            get
            {
                return this.MemoryLocationField;
            }
            set
            {
                this.MemoryLocationField = value;
            }
        }
    }
    
    /// <summary>
    /// Класс, хранящий информацию по контроллеру.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Controller", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Controller {
        
        private System.Nullable<int> ActiveExternalField;
        
        private short AddressField;
        
        private AlarmState[] AlarmStatesField;
        
        private bool AlarmStatesIsLoadedField;
        
        private string ApiKeyField;
        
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
        
        private string WrongDataInfoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ActiveExternal
        {
            get
            {
                return this.ActiveExternalField;
            }
            set
            {
                this.ActiveExternalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short Address
        {
            get
            {
                return this.AddressField;
            }
            set
            {
                this.AddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AlarmState[] AlarmStates
        {
            get
            {
                return this.AlarmStatesField;
            }
            set
            {
                this.AlarmStatesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AlarmStatesIsLoaded
        {
            get
            {
                return this.AlarmStatesIsLoadedField;
            }
            set
            {
                this.AlarmStatesIsLoadedField = value;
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
        public Controllers_AccessWeeklyPrograms[] Controllers_AccessWeeklyPrograms
        {
            get
            {
                return this.Controllers_AccessWeeklyProgramsField;
            }
            set
            {
                this.Controllers_AccessWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_AccessWeeklyProgramsIsLoaded
        {
            get
            {
                return this.Controllers_AccessWeeklyProgramsIsLoadedField;
            }
            set
            {
                this.Controllers_AccessWeeklyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Controllers_Cards[] Controllers_Cards
        {
            get
            {
                return this.Controllers_CardsField;
            }
            set
            {
                this.Controllers_CardsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_CardsIsLoaded
        {
            get
            {
                return this.Controllers_CardsIsLoadedField;
            }
            set
            {
                this.Controllers_CardsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Controllers_DailyPrograms[] Controllers_DailyPrograms
        {
            get
            {
                return this.Controllers_DailyProgramsField;
            }
            set
            {
                this.Controllers_DailyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_DailyProgramsIsLoaded
        {
            get
            {
                return this.Controllers_DailyProgramsIsLoadedField;
            }
            set
            {
                this.Controllers_DailyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Controllers_EventWeeklyPrograms[] Controllers_EventWeeklyPrograms
        {
            get
            {
                return this.Controllers_EventWeeklyProgramsField;
            }
            set
            {
                this.Controllers_EventWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_EventWeeklyProgramsIsLoaded
        {
            get
            {
                return this.Controllers_EventWeeklyProgramsIsLoadedField;
            }
            set
            {
                this.Controllers_EventWeeklyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Controllers_Holidays[] Controllers_Holidays
        {
            get
            {
                return this.Controllers_HolidaysField;
            }
            set
            {
                this.Controllers_HolidaysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_HolidaysIsLoaded
        {
            get
            {
                return this.Controllers_HolidaysIsLoadedField;
            }
            set
            {
                this.Controllers_HolidaysIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Controllers_InputGroups[] Controllers_InputGroups
        {
            get
            {
                return this.Controllers_InputGroupsField;
            }
            set
            {
                this.Controllers_InputGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_InputGroupsIsLoaded
        {
            get
            {
                return this.Controllers_InputGroupsIsLoadedField;
            }
            set
            {
                this.Controllers_InputGroupsIsLoadedField = value;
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
        public System.Nullable<int> DoIO
        {
            get
            {
                return this.DoIOField;
            }
            set
            {
                this.DoIOField = value;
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
        public bool FullInitRequired
        {
            get
            {
                return this.FullInitRequiredField;
            }
            set
            {
                this.FullInitRequiredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HardwareVersion
        {
            get
            {
                return this.HardwareVersionField;
            }
            set
            {
                this.HardwareVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID
        {
            get
            {
                return this.IDField;
            }
            set
            {
                this.IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public InputGroup[] InputGroups
        {
            get
            {
                return this.InputGroupsField;
            }
            set
            {
                this.InputGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InputGroupsIsLoaded
        {
            get
            {
                return this.InputGroupsIsLoadedField;
            }
            set
            {
                this.InputGroupsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Input[] Inputs
        {
            get
            {
                return this.InputsField;
            }
            set
            {
                this.InputsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InputsIsLoaded
        {
            get
            {
                return this.InputsIsLoadedField;
            }
            set
            {
                this.InputsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsBadgeLengthLimited
        {
            get
            {
                return this.IsBadgeLengthLimitedField;
            }
            set
            {
                this.IsBadgeLengthLimitedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsConnected
        {
            get
            {
                return this.IsConnectedField;
            }
            set
            {
                this.IsConnectedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPooling
        {
            get
            {
                return this.IsPoolingField;
            }
            set
            {
                this.IsPoolingField = value;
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
        public System.DateTime LastActivationDataTime
        {
            get
            {
                return this.LastActivationDataTimeField;
            }
            set
            {
                this.LastActivationDataTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public LiftNetworkReflex[] LiftNetworkReflexes
        {
            get
            {
                return this.LiftNetworkReflexesField;
            }
            set
            {
                this.LiftNetworkReflexesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LiftNetworkReflex[] LiftNetworkReflexes1
        {
            get
            {
                return this.LiftNetworkReflexes1Field;
            }
            set
            {
                this.LiftNetworkReflexes1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LiftNetworkReflexes1IsLoaded
        {
            get
            {
                return this.LiftNetworkReflexes1IsLoadedField;
            }
            set
            {
                this.LiftNetworkReflexes1IsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LiftNetworkReflexesIsLoaded
        {
            get
            {
                return this.LiftNetworkReflexesIsLoadedField;
            }
            set
            {
                this.LiftNetworkReflexesIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LocalReflex[] LocalReflexes
        {
            get
            {
                return this.LocalReflexesField;
            }
            set
            {
                this.LocalReflexesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LocalReflexesIsLoaded
        {
            get
            {
                return this.LocalReflexesIsLoadedField;
            }
            set
            {
                this.LocalReflexesIsLoadedField = value;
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
        public Network Network
        {
            get
            {
                return this.NetworkField;
            }
            set
            {
                this.NetworkField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid NetworkUID
        {
            get
            {
                return this.NetworkUIDField;
            }
            set
            {
                this.NetworkUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NumPollingOnOneIo
        {
            get
            {
                return this.NumPollingOnOneIoField;
            }
            set
            {
                this.NumPollingOnOneIoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Output[] Outputs
        {
            get
            {
                return this.OutputsField;
            }
            set
            {
                this.OutputsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OutputsIsLoaded
        {
            get
            {
                return this.OutputsIsLoadedField;
            }
            set
            {
                this.OutputsIsLoadedField = value;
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
        public System.Nullable<int> PausePolling
        {
            get
            {
                return this.PausePollingField;
            }
            set
            {
                this.PausePollingField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PendingMessages
        {
            get
            {
                return this.PendingMessagesField;
            }
            set
            {
                this.PendingMessagesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PollOrder
        {
            get
            {
                return this.PollOrderField;
            }
            set
            {
                this.PollOrderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PollingPosition
        {
            get
            {
                return this.PollingPositionField;
            }
            set
            {
                this.PollingPositionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte Purpose
        {
            get
            {
                return this.PurposeField;
            }
            set
            {
                this.PurposeField = value;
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
        public string Script
        {
            get
            {
                return this.ScriptField;
            }
            set
            {
                this.ScriptField = value;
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
        public byte TaskStatus
        {
            get
            {
                return this.TaskStatusField;
            }
            set
            {
                this.TaskStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short Type
        {
            get
            {
                return this.TypeField;
            }
            set
            {
                this.TypeField = value;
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
}
