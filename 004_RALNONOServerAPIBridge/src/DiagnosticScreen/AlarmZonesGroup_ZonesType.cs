namespace RALNONO.Server.API.Bridge.DiagnosticScreen {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlarmZonesGroup_ZonesType", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class AlarmZonesGroup_ZonesType : object {
        private RALNONO.Server.API.Bridge.DiagnosticScreen.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.AlarmZonesGroup AlarmZonesGroupField;
        
        private System.Guid AlarmZonesGroupUIDField;
        
        private System.Guid UIDField;
        
        private byte UpdateStatusField;
        
        private System.Guid ZoneUIDField;
        
        private System.Guid AlarmZonesGroupZonesUIDField;
        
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
        public RALNONO.Server.API.Bridge.DiagnosticScreen.AlarmZonesGroup AlarmZonesGroup {
            get {
                return this.AlarmZonesGroupField;
            }
            set {
                this.AlarmZonesGroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid AlarmZonesGroupUID {
            get {
                return this.AlarmZonesGroupUIDField;
            }
            set {
                this.AlarmZonesGroupUIDField = value;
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
        public byte UpdateStatus {
            get {
                return this.UpdateStatusField;
            }
            set {
                this.UpdateStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ZoneUID {
            get {
                return this.ZoneUIDField;
            }
            set {
                this.ZoneUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid AlarmZonesGroup_ZonesUID {
            get {
                return this.AlarmZonesGroupZonesUIDField;
            }
            set {
                this.AlarmZonesGroupZonesUIDField = value;
            }
        }
    }
}
