namespace RALNONO.Server.API.Bridge.Inputs {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Controllers_InputGroups", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Controllers_InputGroups : object {
        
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
}
