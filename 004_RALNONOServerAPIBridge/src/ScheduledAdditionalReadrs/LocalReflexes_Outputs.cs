namespace RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LocalReflexes_Outputs", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class LocalReflexes_Outputs
    {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private bool IsActivatedField;
        
        private System.Guid LocalReflexUIDField;
        
        private LocalReflex LocalReflex_1Field;
        
        private System.Guid OutputUIDField;
        
        private Output Output_1Field;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                return this.ChangeTrackerField;
            }
            set
            {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActivated
        {
            get
            {
                return this.IsActivatedField;
            }
            set
            {
                this.IsActivatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid LocalReflexUID
        {
            get
            {
                return this.LocalReflexUIDField;
            }
            set
            {
                this.LocalReflexUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LocalReflex LocalReflex_1
        {
            get
            {
                return this.LocalReflex_1Field;
            }
            set
            {
                this.LocalReflex_1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid OutputUID
        {
            get
            {
                return this.OutputUIDField;
            }
            set
            {
                this.OutputUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Output Output_1
        {
            get
            {
                return this.Output_1Field;
            }
            set
            {
                this.Output_1Field = value;
            }
        }
    }
}
