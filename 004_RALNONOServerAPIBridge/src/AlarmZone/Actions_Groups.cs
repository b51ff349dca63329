namespace RALNONO.Server.API.Bridge.AlarmZone {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Actions_Groups", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Actions_Groups {
        
        private System.Guid ActionUIDField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private GR_Action GR_ActionField;
        
        private GR_ActionsGroup GR_ActionsGroupField;
        
        private System.Guid GroupUIDField;
        
        private bool NotInUseField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ActionUID {
            get {
                return this.ActionUIDField;
            }
            set {
                this.ActionUIDField = value;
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
        public GR_Action GR_Action {
            get {
                return this.GR_ActionField;
            }
            set {
                this.GR_ActionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public GR_ActionsGroup GR_ActionsGroup {
            get {
                return this.GR_ActionsGroupField;
            }
            set {
                this.GR_ActionsGroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid GroupUID {
            get {
                return this.GroupUIDField;
            }
            set {
                this.GroupUIDField = value;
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
    }
}
