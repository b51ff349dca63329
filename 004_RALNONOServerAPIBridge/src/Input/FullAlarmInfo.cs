namespace RALNONO.Server.API.Bridge.Input {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="FullAlarmInfo", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.ExtentedEntities")]
    public class FullAlarmInfo {
        
        private AlarmState AlarmStateField;
        
        private string AlarmZoneNameField;
        
        private string InputOrAlarmNameField;
        
        private System.Guid InputUIDField;
        
        private string InstructionsField;
        
        private System.Guid UidField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public AlarmState AlarmState {
            get {
                return this.AlarmStateField;
            }
            set {
                this.AlarmStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlarmZoneName {
            get {
                return this.AlarmZoneNameField;
            }
            set {
                this.AlarmZoneNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InputOrAlarmName {
            get {
                return this.InputOrAlarmNameField;
            }
            set {
                this.InputOrAlarmNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid InputUID {
            get {
                return this.InputUIDField;
            }
            set {
                this.InputUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Instructions {
            get {
                return this.InstructionsField;
            }
            set {
                this.InstructionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Uid {
            get {
                return this.UidField;
            }
            set {
                this.UidField = value;
            }
        }
    }
}
