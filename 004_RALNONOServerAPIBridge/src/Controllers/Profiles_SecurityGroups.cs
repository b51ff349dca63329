using System;

namespace RALNONO.Server.API.Bridge.Controllers
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Profiles_SecurityGroups", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Profiles_SecurityGroups : object
    {
        private ObjectChangeTracker genericChangeTrackerField;
        
        private bool genericIsProfileEditsGrantingSecurityGroupAuthorizationField;
        
        private Profile genericProfileField;
        
        private System.Guid genericProfileUIDField;
        
        private SecurityGroup genericSecurityGroupField;
        
        private System.Guid genericSecurityGroupUIDField;
        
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
        public bool IsProfileEditsGrantingSecurityGroupAuthorization
        {
            get
            {
                return this.genericIsProfileEditsGrantingSecurityGroupAuthorizationField;
            }
            set
            {
                this.genericIsProfileEditsGrantingSecurityGroupAuthorizationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Profile Profile
        {
            get
            {
                return this.genericProfileField;
            }
            set
            {
                this.genericProfileField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ProfileUID
        {
            get
            {
                return this.genericProfileUIDField;
            }
            set
            {
                this.genericProfileUIDField = value;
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
