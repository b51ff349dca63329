using System;

namespace RALNONO.Server.API.Bridge.Controllers
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccessGroups_SecurityGroups", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class AccessGroups_SecurityGroups : object
    {
        private AccessGroup genericAccessGroupField;
        
        private System.Guid genericAccessGroupUIDField;
        
        private ObjectChangeTracker genericChangeTrackerField;
        
        private bool genericNotInUseField;
        
        private SecurityGroup genericSecurityGroupField;
        
        private System.Guid genericSecurityGroupUIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AccessGroup AccessGroup
        {
            get
            {
                return this.genericAccessGroupField;
            }
            set
            {
                this.genericAccessGroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid AccessGroupUID
        {
            get
            {
                return this.genericAccessGroupUIDField;
            }
            set
            {
                this.genericAccessGroupUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                return this.genericChangeTrackerField;
            }
            set
            {
                this.genericChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotInUse
        {
            get
            {
                return this.genericNotInUseField;
            }
            set
            {
                this.genericNotInUseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SecurityGroup SecurityGroup
        {
            get
            {
                return this.genericSecurityGroupField;
            }
            set
            {
                this.genericSecurityGroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid SecurityGroupUID
        {
            get
            {
                return this.genericSecurityGroupUIDField;
            }
            set
            {
                this.genericSecurityGroupUIDField = value;
            }
        }
    }
}
