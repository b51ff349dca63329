namespace RALNONO.Server.API.Bridge.ScheduledMags {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlarmState", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class AlarmState
    {

        private System.Nullable<System.DateTime> AcknowledgedDateField;

        private System.Nullable<System.Guid> AcknowledgedUserUIDField;

        private System.Nullable<byte> AlarmTypeField;

        private RALNONO.Server.API.Bridge.ScheduledMags.ObjectChangeTracker ChangeTrackerField;

        private RALNONO.Server.API.Bridge.ScheduledMags.Controller ControllerField;

        private System.Guid ControllerUIDField;

        private System.Nullable<System.DateTime> EndAlarmDateField;

        private long IdentityForVField;

        private RALNONO.Server.API.Bridge.ScheduledMags.Input InputField;

        private RALNONO.Server.API.Bridge.ScheduledMags.AlarmStateForInput InputAlarmField;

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
        public RALNONO.Server.API.Bridge.ScheduledMags.ObjectChangeTracker ChangeTracker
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
        public RALNONO.Server.API.Bridge.ScheduledMags.Controller Controller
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
        public RALNONO.Server.API.Bridge.ScheduledMags.Input Input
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
        public RALNONO.Server.API.Bridge.ScheduledMags.AlarmStateForInput InputAlarm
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Controllers_AccessWeeklyPrograms", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Controllers_AccessWeeklyPrograms
    {

        private RALNONO.Server.API.Bridge.ScheduledMags.ObjectChangeTracker ChangeTrackerField;

        private RALNONO.Server.API.Bridge.ScheduledMags.Controller ControllerField;

        private System.Guid ControllerUIDField;

        private bool IsDeployedField;

        private short MemoryLoacationField;

        private RALNONO.Server.API.Bridge.ScheduledMags.WeeklyProgram WeeklyProgramField;

        private System.Guid WeeklyProgramUIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledMags.ObjectChangeTracker ChangeTracker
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
        public RALNONO.Server.API.Bridge.ScheduledMags.Controller Controller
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
        public RALNONO.Server.API.Bridge.ScheduledMags.WeeklyProgram WeeklyProgram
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Controllers_DailyPrograms", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Controllers_DailyPrograms
    {

        private RALNONO.Server.API.Bridge.ScheduledMags.ObjectChangeTracker ChangeTrackerField;

        private RALNONO.Server.API.Bridge.ScheduledMags.Controller ControllerField;

        private System.Guid ControllerUIDField;

        private RALNONO.Server.API.Bridge.ScheduledMags.DailyProgram DailyProgramField;

        private System.Guid DailyProgramUIDField;

        private bool IsDepoloyedField;

        private short MemoryLocationField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledMags.ObjectChangeTracker ChangeTracker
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
        public RALNONO.Server.API.Bridge.ScheduledMags.Controller Controller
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
        public RALNONO.Server.API.Bridge.ScheduledMags.DailyProgram DailyProgram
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Controllers_EventWeeklyPrograms", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Controllers_EventWeeklyPrograms
    {

        private RALNONO.Server.API.Bridge.ScheduledMags.ObjectChangeTracker ChangeTrackerField;

        private RALNONO.Server.API.Bridge.ScheduledMags.Controller ControllerField;

        private System.Guid ControllerUIDField;

        private bool IsDeployedField;

        private short MemoryLoacationField;

        private RALNONO.Server.API.Bridge.ScheduledMags.WeeklyProgram WeeklyProgramField;

        private System.Guid WeeklyProgramUIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledMags.ObjectChangeTracker ChangeTracker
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
        public RALNONO.Server.API.Bridge.ScheduledMags.Controller Controller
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
        public RALNONO.Server.API.Bridge.ScheduledMags.WeeklyProgram WeeklyProgram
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Controllers_Holidays", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Controllers_Holidays
    {

        private RALNONO.Server.API.Bridge.ScheduledMags.ObjectChangeTracker ChangeTrackerField;

        private RALNONO.Server.API.Bridge.ScheduledMags.Controller ControllerField;

        private System.Guid ControllerUIDField;

        private RALNONO.Server.API.Bridge.ScheduledMags.Holiday HolidayField;

        private System.DateTime HolidayDateField;

        private byte HolidayTypeField;

        private bool IsDeployedField;

        private short MemoryLocationField;

        private System.Guid holidayUIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledMags.ObjectChangeTracker ChangeTracker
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
        public RALNONO.Server.API.Bridge.ScheduledMags.Controller Controller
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
        public RALNONO.Server.API.Bridge.ScheduledMags.Holiday Holiday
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Controllers_InputGroups", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Controllers_InputGroups
    {

        private RALNONO.Server.API.Bridge.ScheduledMags.ObjectChangeTracker ChangeTrackerField;

        private RALNONO.Server.API.Bridge.ScheduledMags.Controller ControllerField;

        private System.Guid ControllerUIDField;

        private RALNONO.Server.API.Bridge.ScheduledMags.InputGroup InputGroupField;

        private System.Guid InputGroupUIDField;

        private bool IsDepoloyedField;

        private short MemoryLocationField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledMags.ObjectChangeTracker ChangeTracker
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
        public RALNONO.Server.API.Bridge.ScheduledMags.Controller Controller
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
        public RALNONO.Server.API.Bridge.ScheduledMags.InputGroup InputGroup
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Controllers_Reflexes", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Controllers_Reflexes
    {

        private RALNONO.Server.API.Bridge.ScheduledMags.ObjectChangeTracker ChangeTrackerField;

        private RALNONO.Server.API.Bridge.ScheduledMags.Controller ControllerField;

        private System.Guid ControllerUIDField;

        private bool IsDeployedField;

        private RALNONO.Server.API.Bridge.ScheduledMags.LiftLocalReflex LiftLocalReflexField;

        private System.Nullable<System.Guid> LiftLocalReflexUIDField;

        private RALNONO.Server.API.Bridge.ScheduledMags.LiftNetworkReflex LiftNetworkReflexField;

        private System.Nullable<System.Guid> LiftNetworkReflexUIDField;

        private System.Nullable<System.Guid> LocalReflexUIDField;

        private RALNONO.Server.API.Bridge.ScheduledMags.LocalReflex LocalReflex_1Field;

        private System.Nullable<System.Guid> LogicalZoneUIDField;

        private int MemoryLocationField;

        private System.Nullable<System.Guid> NetworkReflexUIDField;

        private RALNONO.Server.API.Bridge.ScheduledMags.ParkingZone ParkingZoneField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledMags.ObjectChangeTracker ChangeTracker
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
        public RALNONO.Server.API.Bridge.ScheduledMags.Controller Controller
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
        public RALNONO.Server.API.Bridge.ScheduledMags.LiftLocalReflex LiftLocalReflex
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
        public RALNONO.Server.API.Bridge.ScheduledMags.LiftNetworkReflex LiftNetworkReflex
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
        public RALNONO.Server.API.Bridge.ScheduledMags.LocalReflex LocalReflex_1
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
        public RALNONO.Server.API.Bridge.ScheduledMags.ParkingZone ParkingZone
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="InputGroup", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class InputGroup
    {

        private System.Nullable<byte> ActualModeField;

        private System.Nullable<byte> AlarmStatusField;

        private RALNONO.Server.API.Bridge.ScheduledMags.AlarmZones_GlobalReflexes[] AlarmZones_GlobalReflexesField;

        private bool AlarmZones_GlobalReflexesIsLoadedField;

        private RALNONO.Server.API.Bridge.ScheduledMags.ObjectChangeTracker ChangeTrackerField;

        private RALNONO.Server.API.Bridge.ScheduledMags.Controller ControllerField;

        private RALNONO.Server.API.Bridge.ScheduledMags.Controllers_InputGroups[] Controllers_InputGroupsField;

        private bool Controllers_InputGroupsIsLoadedField;

        private string DescriptionField;

        private byte GalaxyAlarmStateField;

        private System.Nullable<System.Guid> GalaxyControllerUIDField;

        private System.Nullable<int> GalaxyGroupNumField;

        private byte GalaxyStateField;

        private RALNONO.Server.API.Bridge.ScheduledMags.Input[] Inputs_1Field;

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

        private RALNONO.Server.API.Bridge.ScheduledMags.Profiles_InputGroups[] Profiles_InputGroupsField;

        private bool Profiles_InputGroupsIsLoadedField;

        private RALNONO.Server.API.Bridge.ScheduledMags.Reader[] ReadersField;

        private bool ReadersIsLoadedField;

        private RALNONO.Server.API.Bridge.ScheduledMags.Site SiteField;

        private RALNONO.Server.API.Bridge.ScheduledMags.Site[] SitesField;

        private bool SitesIsLoadedField;

        private System.Guid UIDField;

        private RALNONO.Server.API.Bridge.ScheduledMags.User UserField;

        private System.Nullable<bool> WasPastConstantArmField;

        private System.Nullable<bool> WasWPArmWhenManualDefinedField;

        private RALNONO.Server.API.Bridge.ScheduledMags.WeeklyProgram WeeklyProgramField;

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
        public RALNONO.Server.API.Bridge.ScheduledMags.AlarmZones_GlobalReflexes[] AlarmZones_GlobalReflexes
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
        public RALNONO.Server.API.Bridge.ScheduledMags.ObjectChangeTracker ChangeTracker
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
        public RALNONO.Server.API.Bridge.ScheduledMags.Controller Controller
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
        public RALNONO.Server.API.Bridge.ScheduledMags.Controllers_InputGroups[] Controllers_InputGroups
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
        public RALNONO.Server.API.Bridge.ScheduledMags.Input[] Inputs_1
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
        public RALNONO.Server.API.Bridge.ScheduledMags.Profiles_InputGroups[] Profiles_InputGroups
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
        public RALNONO.Server.API.Bridge.ScheduledMags.Reader[] Readers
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
        public RALNONO.Server.API.Bridge.ScheduledMags.Site Site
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
        public RALNONO.Server.API.Bridge.ScheduledMags.Site[] Sites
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
        public RALNONO.Server.API.Bridge.ScheduledMags.User User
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
        public RALNONO.Server.API.Bridge.ScheduledMags.WeeklyProgram WeeklyProgram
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
