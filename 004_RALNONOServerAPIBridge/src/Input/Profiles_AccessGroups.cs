using System;
using System.Runtime.Serialization;

namespace RALNONO.Server.API.Bridge.Input
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Profiles_AccessGroups", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Profiles_AccessGroups : object
    {
        
        private RALNONO.Server.API.Bridge.Input.AccessGroup AccessGroupField;
        
        private byte AccessGroupTypeField;
        
        private System.Guid AccessGroupUIDField;
        
        private RALNONO.Server.API.Bridge.Input.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.Input.Profile ProfileField;
        
        private System.Guid ProfileUIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Input.AccessGroup AccessGroup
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
        public byte AccessGroupType
        {
            get
            {
                return this.AccessGroupTypeField;
            }
            set
            {
                this.AccessGroupTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid AccessGroupUID
        {
            get
            {
                return this.AccessGroupUIDField;
            }
            set
            {
                this.AccessGroupUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Input.ObjectChangeTracker ChangeTracker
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
        public RALNONO.Server.API.Bridge.Input.Profile Profile
        {
            get
            {
                return this.ProfileField;
            }
            set
            {
                this.ProfileField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ProfileUID
        {
            get
            {
                return this.ProfileUIDField;
            }
            set
            {
                this.ProfileUIDField = value;
            }
        }
    }
}
