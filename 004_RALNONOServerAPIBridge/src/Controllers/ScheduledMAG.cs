using System;

namespace RALNONO.Server.API.Bridge.Controllers
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ScheduledMAG", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class ScheduledMAG : object
    {
        private Cardholder genericCardholderField;
        
        private System.Guid genericCardholderUIDField;
        
        private ObjectChangeTracker genericChangeTrackerField;
        
        private System.Nullable<System.DateTime> genericFromDateValidField;
        
        private string genericNameField;
        
        private System.Guid genericOriginSecurityGroupUIDField;
        
        private System.Guid genericScheduledSecurityGroupUIDField;
        
        private SecurityGroup genericSecurityGroupField;
        
        private SecurityGroup genericSecurityGroup1Field;
        
        private byte genericStatusField;
        
        private System.Nullable<System.DateTime> genericToDateValidField;
        
        private System.Guid genericUIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cardholder Cardholder
        {
            get
            {
                return this.genericCardholderField;
            }
            set
            {
                this.genericCardholderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid CardholderUID
        {
            get
            {
                return this.genericCardholderUIDField;
            }
            set
            {
                this.genericCardholderUIDField = value;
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
        public System.Nullable<System.DateTime> FromDateValid
        {
            get
            {
                return this.genericFromDateValidField;
            }
            set
            {
                this.genericFromDateValidField = value;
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
        public System.Guid OriginSecurityGroupUID
        {
            get
            {
                return this.genericOriginSecurityGroupUIDField;
            }
            set
            {
                this.genericOriginSecurityGroupUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ScheduledSecurityGroupUID
        {
            get
            {
                return this.genericScheduledSecurityGroupUIDField;
            }
            set
            {
                this.genericScheduledSecurityGroupUIDField = value;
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
        public SecurityGroup SecurityGroup1
        {
            get
            {
                return this.genericSecurityGroup1Field;
            }
            set
            {
                this.genericSecurityGroup1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte Status
        {
            get
            {
                return this.genericStatusField;
            }
            set
            {
                this.genericStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ToDateValid
        {
            get
            {
                return this.genericToDateValidField;
            }
            set
            {
                this.genericToDateValidField = value;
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
