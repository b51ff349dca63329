namespace RALNONO.Server.API.Bridge.Diagnostic
{
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LiftNetworkReflex", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class LiftNetworkReflex : object
    {
        
        private AccessGroup AccessGroupField;

        private ObjectChangeTracker ChangeTrackerField;

        private Controller ControllerField;

        private Controller Controller1Field;

        private System.Guid ControllerUIDField;

        private Controllers_Reflexes[] Controllers_ReflexesField;

        private bool Controllers_ReflexesIsLoadedField;

        private bool IsDeletedField;

        private System.Guid LagUIDField;

        private LiftLocalReflex[] LiftLocalReflexesField;

        private bool LiftLocalReflexesIsLoadedField;

        private System.Nullable<System.Guid> MagUIDField;

        private string NameField;

        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AccessGroup AccessGroup
        {
            get
            {
                return this.AccessGroupField;
            }
            set
            {
                this.AccessGroupField = value;
            }
        }
        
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
        public Controller Controller
        {
            get
            {
                return this.ControllerField;
            }
            set
            {
                this.ControllerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Controller Controller1
        {
            get
            {
                return this.Controller1Field;
            }
            set
            {
                this.Controller1Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ControllerUID
        {
            get
            {
                return this.ControllerUIDField;
            }
            set
            {
                this.ControllerUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Controllers_Reflexes[] Controllers_Reflexes
        {
            get
            {
                return this.Controllers_ReflexesField;
            }
            set
            {
                this.Controllers_ReflexesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_ReflexesIsLoaded
        {
            get
            {
                return this.Controllers_ReflexesIsLoadedField;
            }
            set
            {
                this.Controllers_ReflexesIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeleted
        {
            get
            {
                return this.IsDeletedField;
            }
            set
            {
                this.IsDeletedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid LagUID
        {
            get
            {
                return this.LagUIDField;
            }
            set
            {
                this.LagUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public LiftLocalReflex[] LiftLocalReflexes
        {
            get
            {
                return this.LiftLocalReflexesField;
            }
            set
            {
                this.LiftLocalReflexesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LiftLocalReflexesIsLoaded
        {
            get
            {
                return this.LiftLocalReflexesIsLoadedField;
            }
            set
            {
                this.LiftLocalReflexesIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> MagUID
        {
            get
            {
                return this.MagUIDField;
            }
            set
            {
                this.MagUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID
        {
            get
            {
                return this.UIDField;
            }
            set
            {
                this.UIDField = value;
            }
        }
    }
}
