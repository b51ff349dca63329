namespace RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Network", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TCPNetwork))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ComNetwork))]
    public partial class Network
    {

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
        public System.Nullable<int> Active
        {
            get
            {
                return this.ActiveField;
            }
            set
            {
                this.ActiveField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> AlarmBus
        {
            get
            {
                return this.AlarmBusField;
            }
            set
            {
                this.AlarmBusField = value;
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
        public int Baudrate
        {
            get
            {
                return this.BaudrateField;
            }
            set
            {
                this.BaudrateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Bus2ID
        {
            get
            {
                return this.Bus2IDField;
            }
            set
            {
                this.Bus2IDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> BusNumber
        {
            get
            {
                return this.BusNumberField;
            }
            set
            {
                this.BusNumberField = value;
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
        public byte ConnectionState
        {
            get
            {
                return this.ConnectionStateField;
            }
            set
            {
                this.ConnectionStateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Controller[] Controllers
        {
            get
            {
                return this.ControllersField;
            }
            set
            {
                this.ControllersField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ControllersIsLoaded
        {
            get
            {
                return this.ControllersIsLoadedField;
            }
            set
            {
                this.ControllersIsLoadedField = value;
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
        public int GalaxyControllerInputNumber
        {
            get
            {
                return this.GalaxyControllerInputNumberField;
            }
            set
            {
                this.GalaxyControllerInputNumberField = value;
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
        public bool IsDynamicMemoryLoaction
        {
            get
            {
                return this.IsDynamicMemoryLoactionField;
            }
            set
            {
                this.IsDynamicMemoryLoactionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsGalaxy
        {
            get
            {
                return this.IsGalaxyField;
            }
            set
            {
                this.IsGalaxyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPolling
        {
            get
            {
                return this.IsPollingField;
            }
            set
            {
                this.IsPollingField = value;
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
        public NetwokAgent NetwokAgent
        {
            get
            {
                return this.NetwokAgentField;
            }
            set
            {
                this.NetwokAgentField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> NetworkAgentUID
        {
            get
            {
                return this.NetworkAgentUIDField;
            }
            set
            {
                this.NetworkAgentUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NetworkReflex
        {
            get
            {
                return this.NetworkReflexField;
            }
            set
            {
                this.NetworkReflexField = value;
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
        public System.Nullable<int> Redundant
        {
            get
            {
                return this.RedundantField;
            }
            set
            {
                this.RedundantField = value;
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
        public Site Site1
        {
            get
            {
                return this.Site1Field;
            }
            set
            {
                this.Site1Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> SiteUID
        {
            get
            {
                return this.SiteUIDField;
            }
            set
            {
                this.SiteUIDField = value;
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
        public int TimeoutDelay
        {
            get
            {
                return this.TimeoutDelayField;
            }
            set
            {
                this.TimeoutDelayField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TimeoutPolling
        {
            get
            {
                return this.TimeoutPollingField;
            }
            set
            {
                this.TimeoutPollingField = value;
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
        public int WaitingDelay
        {
            get
            {
                return this.WaitingDelayField;
            }
            set
            {
                this.WaitingDelayField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> comToTcpType
        {
            get
            {
                return this.comToTcpTypeField;
            }
            set
            {
                this.comToTcpTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> commOpenConnTimeout
        {
            get
            {
                return this.commOpenConnTimeoutField;
            }
            set
            {
                this.commOpenConnTimeoutField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> commShortTimeOut
        {
            get
            {
                return this.commShortTimeOutField;
            }
            set
            {
                this.commShortTimeOutField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> doCleanBuffBeforeWriting
        {
            get
            {
                return this.doCleanBuffBeforeWritingField;
            }
            set
            {
                this.doCleanBuffBeforeWritingField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> doPolling
        {
            get
            {
                return this.doPollingField;
            }
            set
            {
                this.doPollingField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> doSendCommand
        {
            get
            {
                return this.doSendCommandField;
            }
            set
            {
                this.doSendCommandField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> pollCountBeforeSendCommand
        {
            get
            {
                return this.pollCountBeforeSendCommandField;
            }
            set
            {
                this.pollCountBeforeSendCommandField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> sendCommandCountBeforePoll
        {
            get
            {
                return this.sendCommandCountBeforePollField;
            }
            set
            {
                this.sendCommandCountBeforePollField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> sendCommandInterval
        {
            get
            {
                return this.sendCommandIntervalField;
            }
            set
            {
                this.sendCommandIntervalField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlarmState", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class AlarmState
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
        public System.Nullable<System.DateTime> AcknowledgedDate
        {
            get
            {
                return this.AcknowledgedDateField;
            }
            set
            {
                this.AcknowledgedDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> AcknowledgedUserUID
        {
            get
            {
                return this.AcknowledgedUserUIDField;
            }
            set
            {
                this.AcknowledgedUserUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> AlarmType
        {
            get
            {
                return this.AlarmTypeField;
            }
            set
            {
                this.AlarmTypeField = value;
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
        public System.Nullable<System.DateTime> EndAlarmDate
        {
            get
            {
                return this.EndAlarmDateField;
            }
            set
            {
                this.EndAlarmDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IdentityForV
        {
            get
            {
                return this.IdentityForVField;
            }
            set
            {
                this.IdentityForVField = value;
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
        public AlarmStateForInput InputAlarm
        {
            get
            {
                return this.InputAlarmField;
            }
            set
            {
                this.InputAlarmField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> InputUID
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
        public bool IsAcknowledged
        {
            get
            {
                return this.IsAcknowledgedField;
            }
            set
            {
                this.IsAcknowledgedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDelayed
        {
            get
            {
                return this.IsDelayedField;
            }
            set
            {
                this.IsDelayedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsInputAlarm
        {
            get
            {
                return this.IsInputAlarmField;
            }
            set
            {
                this.IsInputAlarmField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPastEvent
        {
            get
            {
                return this.IsPastEventField;
            }
            set
            {
                this.IsPastEventField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> StartAlarmDate
        {
            get
            {
                return this.StartAlarmDateField;
            }
            set
            {
                this.StartAlarmDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> TechnicalAlarmType
        {
            get
            {
                return this.TechnicalAlarmTypeField;
            }
            set
            {
                this.TechnicalAlarmTypeField = value;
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
        public string _alarmControllerName
        {
            get
            {
                return this._alarmControllerNameField;
            }
            set
            {
                this._alarmControllerNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string _alarmInputInstructions
        {
            get
            {
                return this._alarmInputInstructionsField;
            }
            set
            {
                this._alarmInputInstructionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string _alarmInputName
        {
            get
            {
                return this._alarmInputNameField;
            }
            set
            {
                this._alarmInputNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string _alarmNetworkName
        {
            get
            {
                return this._alarmNetworkNameField;
            }
            set
            {
                this._alarmNetworkNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte _alarmPriority
        {
            get
            {
                return this._alarmPriorityField;
            }
            set
            {
                this._alarmPriorityField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Controllers_AccessWeeklyPrograms", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Controllers_AccessWeeklyPrograms
    {

        private ObjectChangeTracker ChangeTrackerField;

        private Controller ControllerField;

        private System.Guid ControllerUIDField;

        private bool IsDeployedField;

        private short MemoryLoacationField;

        private WeeklyProgram WeeklyProgramField;

        private System.Guid WeeklyProgramUIDField;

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
        public short MemoryLoacation
        {
            get
            {
                return this.MemoryLoacationField;
            }
            set
            {
                this.MemoryLoacationField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Controllers_DailyPrograms", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Controllers_DailyPrograms
    {

        private ObjectChangeTracker ChangeTrackerField;

        private Controller ControllerField;

        private System.Guid ControllerUIDField;

        private DailyProgram DailyProgramField;

        private System.Guid DailyProgramUIDField;

        private bool IsDepoloyedField;

        private short MemoryLocationField;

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
        public DailyProgram DailyProgram
        {
            get
            {
                return this.DailyProgramField;
            }
            set
            {
                this.DailyProgramField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid DailyProgramUID
        {
            get
            {
                return this.DailyProgramUIDField;
            }
            set
            {
                this.DailyProgramUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDepoloyed
        {
            get
            {
                return this.IsDepoloyedField;
            }
            set
            {
                this.IsDepoloyedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public short MemoryLocation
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Controllers_EventWeeklyPrograms", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Controllers_EventWeeklyPrograms
    {

        private ObjectChangeTracker ChangeTrackerField;

        private Controller ControllerField;

        private System.Guid ControllerUIDField;

        private bool IsDeployedField;

        private short MemoryLoacationField;

        private WeeklyProgram WeeklyProgramField;

        private System.Guid WeeklyProgramUIDField;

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
        public short MemoryLoacation
        {
            get
            {
                return this.MemoryLoacationField;
            }
            set
            {
                this.MemoryLoacationField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Controllers_Holidays", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Controllers_Holidays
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
        public Holiday Holiday
        {
            get
            {
                return this.HolidayField;
            }
            set
            {
                this.HolidayField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime HolidayDate
        {
            get
            {
                return this.HolidayDateField;
            }
            set
            {
                this.HolidayDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte HolidayType
        {
            get
            {
                return this.HolidayTypeField;
            }
            set
            {
                this.HolidayTypeField = value;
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
        public short MemoryLocation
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid holidayUID
        {
            get
            {
                return this.holidayUIDField;
            }
            set
            {
                this.holidayUIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Controllers_InputGroups", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Controllers_InputGroups
    {

        private ObjectChangeTracker ChangeTrackerField;

        private Controller ControllerField;

        private System.Guid ControllerUIDField;

        private InputGroup InputGroupField;

        private System.Guid InputGroupUIDField;

        private bool IsDepoloyedField;

        private short MemoryLocationField;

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
        public InputGroup InputGroup
        {
            get
            {
                return this.InputGroupField;
            }
            set
            {
                this.InputGroupField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid InputGroupUID
        {
            get
            {
                return this.InputGroupUIDField;
            }
            set
            {
                this.InputGroupUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDepoloyed
        {
            get
            {
                return this.IsDepoloyedField;
            }
            set
            {
                this.IsDepoloyedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public short MemoryLocation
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Controllers_Reflexes", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Controllers_Reflexes
    {

        private ObjectChangeTracker ChangeTrackerField;

        private Controller ControllerField;

        private System.Guid ControllerUIDField;

        private bool IsDeployedField;

        private LiftLocalReflex LiftLocalReflexField;

        private System.Nullable<System.Guid> LiftLocalReflexUIDField;

        private LiftNetworkReflex LiftNetworkReflexField;

        private System.Nullable<System.Guid> LiftNetworkReflexUIDField;

        private System.Nullable<System.Guid> LocalReflexUIDField;

        private LocalReflex LocalReflex_1Field;

        private System.Nullable<System.Guid> LogicalZoneUIDField;

        private int MemoryLocationField;

        private System.Nullable<System.Guid> NetworkReflexUIDField;

        private ParkingZone ParkingZoneField;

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
        public LiftLocalReflex LiftLocalReflex
        {
            get
            {
                return this.LiftLocalReflexField;
            }
            set
            {
                this.LiftLocalReflexField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> LiftLocalReflexUID
        {
            get
            {
                return this.LiftLocalReflexUIDField;
            }
            set
            {
                this.LiftLocalReflexUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public LiftNetworkReflex LiftNetworkReflex
        {
            get
            {
                return this.LiftNetworkReflexField;
            }
            set
            {
                this.LiftNetworkReflexField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> LiftNetworkReflexUID
        {
            get
            {
                return this.LiftNetworkReflexUIDField;
            }
            set
            {
                this.LiftNetworkReflexUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> LocalReflexUID
        {
            get
            {
                return this.LocalReflexUIDField;
            }
            set
            {
                this.LocalReflexUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public LocalReflex LocalReflex_1
        {
            get
            {
                return this.LocalReflex_1Field;
            }
            set
            {
                this.LocalReflex_1Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> LogicalZoneUID
        {
            get
            {
                return this.LogicalZoneUIDField;
            }
            set
            {
                this.LogicalZoneUIDField = value;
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> NetworkReflexUID
        {
            get
            {
                return this.NetworkReflexUIDField;
            }
            set
            {
                this.NetworkReflexUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ParkingZone ParkingZone
        {
            get
            {
                return this.ParkingZoneField;
            }
            set
            {
                this.ParkingZoneField = value;
            }
        }
    }
}
