namespace RALNONO.Server.API.Bridge.Diagnostic {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "FullControllerInfo", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes", IsReference = true)]
    public class FullControllerInfo : Controller {

        private FromTotal AccessWeeklyProgramsField;

        private int ActiveAlarmsField;

        private int CardholdersField;

        private FromTotal CardsField;

        private long CardsInPhysicalMemoryField;

        private FromTotal DailyProgramsField;

        private string DetectedNameField;

        private ControllerType DetectedTypeField;

        private FromTotal EventWeeklyProgramsField;

        private string FirmwareField;

        private bool HasExtension84Field;

        private System.Collections.Generic.Dictionary<System.Guid, DigitalInputStatus> InputDigitalStatusField;

        private bool IsCardCapacityExceededField;

        private FromTotal LocalReflexesCollectionField;

        private Network NetworkEntityField;

        private int PlannedCardFromMAGsField;

        private System.Guid SessionUIDField;

        private System.DateTime StatusReceiveTimeField;

        private ControllerTableAnalysis TableAnalysisField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FromTotal AccessWeeklyPrograms {
            get {
                return this.AccessWeeklyProgramsField;
            }
            set {
                this.AccessWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ActiveAlarms {
            get {
                return this.ActiveAlarmsField;
            }
            set {
                this.ActiveAlarmsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Cardholders {
            get {
                return this.CardholdersField;
            }
            set {
                this.CardholdersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FromTotal Cards {
            get {
                return this.CardsField;
            }
            set {
                this.CardsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long CardsInPhysicalMemory {
            get {
                return this.CardsInPhysicalMemoryField;
            }
            set {
                this.CardsInPhysicalMemoryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FromTotal DailyPrograms {
            get {
                return this.DailyProgramsField;
            }
            set {
                this.DailyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DetectedName {
            get {
                return this.DetectedNameField;
            }
            set {
                this.DetectedNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ControllerType DetectedType {
            get {
                return this.DetectedTypeField;
            }
            set {
                this.DetectedTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FromTotal EventWeeklyPrograms {
            get {
                return this.EventWeeklyProgramsField;
            }
            set {
                this.EventWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Firmware {
            get {
                return this.FirmwareField;
            }
            set {
                this.FirmwareField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasExtension84 {
            get {
                return this.HasExtension84Field;
            }
            set {
                this.HasExtension84Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<System.Guid, DigitalInputStatus> InputDigitalStatus {
            get {
                return this.InputDigitalStatusField;
            }
            set {
                this.InputDigitalStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCardCapacityExceeded {
            get {
                return this.IsCardCapacityExceededField;
            }
            set {
                this.IsCardCapacityExceededField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FromTotal LocalReflexesCollection {
            get {
                return this.LocalReflexesCollectionField;
            }
            set {
                this.LocalReflexesCollectionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Network NetworkEntity {
            get {
                return this.NetworkEntityField;
            }
            set {
                this.NetworkEntityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PlannedCardFromMAGs {
            get {
                return this.PlannedCardFromMAGsField;
            }
            set {
                this.PlannedCardFromMAGsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid SessionUID {
            get {
                return this.SessionUIDField;
            }
            set {
                this.SessionUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StatusReceiveTime {
            get {
                return this.StatusReceiveTimeField;
            }
            set {
                this.StatusReceiveTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ControllerTableAnalysis TableAnalysis {
            get {
                return this.TableAnalysisField;
            }
            set {
                this.TableAnalysisField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "AlarmState", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference = true)]
    public class AlarmState {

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

        private System.Guid _inputOwnerSiteUIDField;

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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid _inputOwnerSiteUID {
            get {
                return this._inputOwnerSiteUIDField;
            }
            set {
                this._inputOwnerSiteUIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "Controllers_AccessWeeklyPrograms", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference = true)]
    public class Controllers_AccessWeeklyPrograms {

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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "Controllers_Cards", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference = true)]
    public class Controllers_Cards {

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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "Controllers_DailyPrograms", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference = true)]
    public class Controllers_DailyPrograms {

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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "Controllers_EventWeeklyPrograms", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference = true)]
    public class Controllers_EventWeeklyPrograms {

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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "Controllers_Holidays", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference = true)]
    public class Controllers_Holidays {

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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "Controllers_InputGroups", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference = true)]
    public class Controllers_InputGroups {

        private ObjectChangeTracker ChangeTrackerField;

        private Controller ControllerField;

        private System.Guid ControllerUIDField;

        private InputGroup InputGroupField;

        private System.Guid InputGroupUIDField;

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
        public InputGroup InputGroup {
            get {
                return this.InputGroupField;
            }
            set {
                this.InputGroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid InputGroupUID {
            get {
                return this.InputGroupUIDField;
            }
            set {
                this.InputGroupUIDField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "Controllers_Reflexes", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference = true)]
    public class Controllers_Reflexes {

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
        public LiftLocalReflex LiftLocalReflex {
            get {
                return this.LiftLocalReflexField;
            }
            set {
                this.LiftLocalReflexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> LiftLocalReflexUID {
            get {
                return this.LiftLocalReflexUIDField;
            }
            set {
                this.LiftLocalReflexUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LiftNetworkReflex LiftNetworkReflex {
            get {
                return this.LiftNetworkReflexField;
            }
            set {
                this.LiftNetworkReflexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> LiftNetworkReflexUID {
            get {
                return this.LiftNetworkReflexUIDField;
            }
            set {
                this.LiftNetworkReflexUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> LocalReflexUID {
            get {
                return this.LocalReflexUIDField;
            }
            set {
                this.LocalReflexUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LocalReflex LocalReflex_1 {
            get {
                return this.LocalReflex_1Field;
            }
            set {
                this.LocalReflex_1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> LogicalZoneUID {
            get {
                return this.LogicalZoneUIDField;
            }
            set {
                this.LogicalZoneUIDField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> NetworkReflexUID {
            get {
                return this.NetworkReflexUIDField;
            }
            set {
                this.NetworkReflexUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ParkingZone ParkingZone {
            get {
                return this.ParkingZoneField;
            }
            set {
                this.ParkingZoneField = value;
            }
        }
    }
}
