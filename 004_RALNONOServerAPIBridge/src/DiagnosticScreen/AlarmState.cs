namespace RALNONO.Server.API.Bridge.DiagnosticScreen
{
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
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
}
