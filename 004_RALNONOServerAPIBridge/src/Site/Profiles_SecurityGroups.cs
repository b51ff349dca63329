namespace RALNONO.Server.API.Bridge.Site {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Profiles_SecurityGroups", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Profiles_SecurityGroups {
        
        private RALNONO.Server.API.Bridge.Site.ObjectChangeTracker ChangeTrackerField;
        
        private bool IsProfileEditsGrantingSecurityGroupAuthorizationField;
        
        private RALNONO.Server.API.Bridge.Site.Profile ProfileField;
        
        private System.Guid ProfileUIDField;
        
        private RALNONO.Server.API.Bridge.Site.SecurityGroup SecurityGroupField;
        
        private System.Guid SecurityGroupUIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsProfileEditsGrantingSecurityGroupAuthorization {
            get {
                return this.IsProfileEditsGrantingSecurityGroupAuthorizationField;
            }
            set {
                this.IsProfileEditsGrantingSecurityGroupAuthorizationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.Profile Profile {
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.SecurityGroup SecurityGroup {
            get {
                return this.SecurityGroupField;
            }
            set {
                this.SecurityGroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid SecurityGroupUID {
            get {
                return this.SecurityGroupUIDField;
            }
            set {
                this.SecurityGroupUIDField = value;
            }
        }
    }
}
