using System;

namespace RALNONO.Server.API.Bridge.Controllers
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Department", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Department : object
    {
        private Cardholder[] genericCardholdersField;
        
        private bool genericCardholdersIsLoadedField;
        
        private ObjectChangeTracker genericChangeTrackerField;
        
        private System.Nullable<System.Guid> genericDefaultMultipleAccessGroupUIDField;
        
        private string genericDescriptionField;
        
        private string genericNameField;
        
        private System.Guid genericParentUIDField;
        
        private Profile[] genericProfilesField;
        
        private bool genericProfilesIsLoadedField;
        
        private SecurityGroup genericSecurityGroupField;
        
        private System.Guid genericUIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cardholder[] Cardholders
        {
            get
            {
                return this.genericCardholdersField;
            }
            set
            {
                this.genericCardholdersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CardholdersIsLoaded
        {
            get
            {
                return this.genericCardholdersIsLoadedField;
            }
            set
            {
                this.genericCardholdersIsLoadedField = value;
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
        public System.Nullable<System.Guid> DefaultMultipleAccessGroupUID
        {
            get
            {
                return this.genericDefaultMultipleAccessGroupUIDField;
            }
            set
            {
                this.genericDefaultMultipleAccessGroupUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.genericDescriptionField;
            }
            set
            {
                this.genericDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.genericNameField;
            }
            set
            {
                this.genericNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ParentUID
        {
            get
            {
                return this.genericParentUIDField;
            }
            set
            {
                this.genericParentUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Profile[] Profiles
        {
            get
            {
                return this.genericProfilesField;
            }
            set
            {
                this.genericProfilesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ProfilesIsLoaded
        {
            get
            {
                return this.genericProfilesIsLoadedField;
            }
            set
            {
                this.genericProfilesIsLoadedField = value;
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
        public System.Guid UID
        {
            get
            {
                return this.genericUIDField;
            }
            set
            {
                this.genericUIDField = value;
            }
        }
    }
}
