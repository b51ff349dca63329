namespace RALNONO.Server.API.Bridge.AlarmZone {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NetwokAgent", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities",
        IsReference=true)]
    public class NetwokAgent {
        private RALNONO.Server.API.Bridge.AlarmZone.ObjectChangeTracker ChangeTrackerField;
        private string NameField;
        private RALNONO.Server.API.Bridge.AlarmZone.Network[] NetworksField;
        private bool NetworksIsLoadedField;
        private System.Guid UIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.AlarmZone.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.AlarmZone.Network[] Networks {
            get {
                return this.NetworksField;
            }
            set {
                this.NetworksField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NetworksIsLoaded {
            get {
                return this.NetworksIsLoadedField;
            }
            set {
                this.NetworksIsLoadedField = value;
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
    }
}
