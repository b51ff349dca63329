namespace RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LiftLocalReflexes_Outputs", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class LiftLocalReflexes_Outputs
    {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private LiftLocalReflex LiftLocalReflexField;
        
        private System.Guid LiftLocalReflexUIDField;
        
        private bool NotInUseField;
        
        private Output OutputField;
        
        private System.Guid OutputUIDField;
        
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
        public LiftLocalReflex LiftLocalReflex
        {
            get
            {
                return this.LiftLocalReflexField;
            }
            set
            {
                this.LiftLocalReflexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid LiftLocalReflexUID
        {
            get
            {
                return this.LiftLocalReflexUIDField;
            }
            set
            {
                this.LiftLocalReflexUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotInUse
        {
            get
            {
                return this.NotInUseField;
            }
            set
            {
                this.NotInUseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Output Output
        {
            get
            {
                return this.OutputField;
            }
            set
            {
                this.OutputField = value;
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
    }
}
