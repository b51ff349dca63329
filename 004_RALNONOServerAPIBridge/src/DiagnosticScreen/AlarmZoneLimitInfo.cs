namespace RALNONO.Server.API.Bridge.DiagnosticScreen {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlarmZoneLimitInfo", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class AlarmZoneLimitInfo : object {
        private RALNONO.Server.API.Bridge.DiagnosticScreen.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.AlarmTemplate AlarmTemplateField;
        
        private System.Guid AlarmTemplateUIDField;
        
        private byte InputStateField;
        
        private System.Guid LimitInfoUIDField;
        
        private byte UpdateStatusField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.AlarmTemplate AlarmTemplate {
            get {
                return this.AlarmTemplateField;
            }
            set {
                this.AlarmTemplateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid AlarmTemplateUID {
            get {
                return this.AlarmTemplateUIDField;
            }
            set {
                this.AlarmTemplateUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte InputState {
            get {
                return this.InputStateField;
            }
            set {
                this.InputStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid LimitInfoUID {
            get {
                return this.LimitInfoUIDField;
            }
            set {
                this.LimitInfoUIDField = value;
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
    }
}
