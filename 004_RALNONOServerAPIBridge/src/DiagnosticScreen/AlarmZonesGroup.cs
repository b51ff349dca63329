namespace RALNONO.Server.API.Bridge.DiagnosticScreen {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlarmZonesGroup", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class AlarmZonesGroup : object {
        private RALNONO.Server.API.Bridge.DiagnosticScreen.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.Zone[] ZonesField;
        
        private System.Nullable<bool> ZonesIsLoadedField;
        
        private System.Guid UIDField;
        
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
        public RALNONO.Server.API.Bridge.DiagnosticScreen.Zone[] Zones {
            get {
                return this.ZonesField;
            }
            set {
                this.ZonesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ZonesIsLoaded {
            get {
                return this.ZonesIsLoadedField;
            }
            set {
                this.ZonesIsLoadedField = value;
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
    }
}
