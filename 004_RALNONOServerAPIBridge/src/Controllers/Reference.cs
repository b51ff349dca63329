#pragma warning disable 1591

namespace RALNONO.Server.API.Bridge.Controllers {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InputGroup", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class InputGroup
    {
        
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
        public System.Nullable<byte> ActualMode
        {
            get
            {
                return this.ActualModeField;
            }
            set
            {
                this.ActualModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> AlarmStatus
        {
            get
            {
                return this.AlarmStatusField;
            }
            set
            {
                this.AlarmStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AlarmZones_GlobalReflexes[] AlarmZones_GlobalReflexes
        {
            get
            {
                return this.AlarmZones_GlobalReflexesField;
            }
            set
            {
                this.AlarmZones_GlobalReflexesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AlarmZones_GlobalReflexesIsLoaded
        {
            get
            {
                return this.AlarmZones_GlobalReflexesIsLoadedField;
            }
            set
            {
                this.AlarmZones_GlobalReflexesIsLoadedField = value;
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
        public byte GalaxyAlarmState
        {
            get
            {
                return this.GalaxyAlarmStateField;
            }
            set
            {
                this.GalaxyAlarmStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> GalaxyControllerUID
        {
            get
            {
                return this.GalaxyControllerUIDField;
            }
            set
            {
                this.GalaxyControllerUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> GalaxyGroupNum
        {
            get
            {
                return this.GalaxyGroupNumField;
            }
            set
            {
                this.GalaxyGroupNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte GalaxyState
        {
            get
            {
                return this.GalaxyStateField;
            }
            set
            {
                this.GalaxyStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Input[] Inputs_1
        {
            get
            {
                return this.Inputs_1Field;
            }
            set
            {
                this.Inputs_1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Inputs_1IsLoaded
        {
            get
            {
                return this.Inputs_1IsLoadedField;
            }
            set
            {
                this.Inputs_1IsLoadedField = value;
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
        public bool IsRealTimeStatusArm
        {
            get
            {
                return this.IsRealTimeStatusArmField;
            }
            set
            {
                this.IsRealTimeStatusArmField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsWPStatusArm
        {
            get
            {
                return this.IsWPStatusArmField;
            }
            set
            {
                this.IsWPStatusArmField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastAlarmActionDate
        {
            get
            {
                return this.LastAlarmActionDateField;
            }
            set
            {
                this.LastAlarmActionDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastOperationDateTime
        {
            get
            {
                return this.LastOperationDateTimeField;
            }
            set
            {
                this.LastOperationDateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<short> ManualActionDurationMinutes
        {
            get
            {
                return this.ManualActionDurationMinutesField;
            }
            set
            {
                this.ManualActionDurationMinutesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<short> ManualActionDurationSeconds
        {
            get
            {
                return this.ManualActionDurationSecondsField;
            }
            set
            {
                this.ManualActionDurationSecondsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ManualActionType
        {
            get
            {
                return this.ManualActionTypeField;
            }
            set
            {
                this.ManualActionTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> ManualActionUserUID
        {
            get
            {
                return this.ManualActionUserUIDField;
            }
            set
            {
                this.ManualActionUserUIDField = value;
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
        public byte PreAlarmDelay
        {
            get
            {
                return this.PreAlarmDelayField;
            }
            set
            {
                this.PreAlarmDelayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> PreAlarmProcessUID
        {
            get
            {
                return this.PreAlarmProcessUIDField;
            }
            set
            {
                this.PreAlarmProcessUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Profiles_InputGroups[] Profiles_InputGroups
        {
            get
            {
                return this.Profiles_InputGroupsField;
            }
            set
            {
                this.Profiles_InputGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Profiles_InputGroupsIsLoaded
        {
            get
            {
                return this.Profiles_InputGroupsIsLoadedField;
            }
            set
            {
                this.Profiles_InputGroupsIsLoadedField = value;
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
        public User User
        {
            get
            {
                return this.UserField;
            }
            set
            {
                this.UserField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> WasPastConstantArm
        {
            get
            {
                return this.WasPastConstantArmField;
            }
            set
            {
                this.WasPastConstantArmField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> WasWPArmWhenManualDefined
        {
            get
            {
                return this.WasWPArmWhenManualDefinedField;
            }
            set
            {
                this.WasWPArmWhenManualDefinedField = value;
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
}

#pragma warning restore 1591
