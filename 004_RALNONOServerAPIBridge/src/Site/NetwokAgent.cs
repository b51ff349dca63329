namespace RALNONO.Server.API.Bridge.Site {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NetwokAgent", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class NetwokAgent {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private System.Nullable<int> CurrentMngByGroupIDField;
        
        private System.Nullable<int> CurrentPCIDField;
        
        private System.Nullable<System.DateTime> HeartBeatDateField;
        
        private int IDField;
        
        private System.Nullable<int> IsBackupField;
        
        private System.Nullable<int> MainGroupIDField;
        
        private string NameField;
        
        private Network[] NetworksField;
        
        private bool NetworksIsLoadedField;
        
        private System.Nullable<System.Guid> PcUIDField;
        
        private string PollingPathField;
        
        private System.Nullable<System.Guid> SiteUIDField;
        
        private System.Guid UIDField;
        
        private System.Nullable<int> UdpListenPortField;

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
        public System.Nullable<int> CurrentMngByGroupID {
            get {
                return this.CurrentMngByGroupIDField;
            }
            set {
                this.CurrentMngByGroupIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CurrentPCID {
            get {
                return this.CurrentPCIDField;
            }
            set {
                this.CurrentPCIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> HeartBeatDate {
            get {
                return this.HeartBeatDateField;
            }
            set {
                this.HeartBeatDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IsBackup {
            get {
                return this.IsBackupField;
            }
            set {
                this.IsBackupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MainGroupID {
            get {
                return this.MainGroupIDField;
            }
            set {
                this.MainGroupIDField = value;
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
        public Network[] Networks {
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
        public System.Nullable<System.Guid> PcUID {
            get {
                return this.PcUIDField;
            }
            set {
                this.PcUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PollingPath {
            get {
                return this.PollingPathField;
            }
            set {
                this.PollingPathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> SiteUID {
            get {
                return this.SiteUIDField;
            }
            set {
                this.SiteUIDField = value;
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
        public System.Nullable<int> UdpListenPort {
            get {
                return this.UdpListenPortField;
            }
            set {
                this.UdpListenPortField = value;
            }
        }
    }
}
