namespace RALNONO.Server.API.Bridge.ScheduledMags {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Profiles_InputGroups", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Profiles_InputGroups : object {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private InputGroup InputGroupField;
        
        private System.Guid InputGroupUIDField;
        
        private bool NotInUseField;
        
        private Profile ProfileField;
        
        private System.Guid ProfileUIDField;
        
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
        public bool NotInUse {
            get {
                return this.NotInUseField;
            }
            set {
                this.NotInUseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Profile Profile {
            get {
                return this.ProfileField;
            }
            set {
                this.ProfileField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ProfileUID {
            get {
                return this.ProfileUIDField;
            }
            set {
                this.ProfileUIDField = value;
            }
        }
    }
}
