using System;

namespace RALNONO.Server.API.Bridge.Controllers
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CardholderPhoto", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class CardholderPhoto : object
    {
        private Cardholder cardholderField;
        
        private System.Guid cardholderUIDField;
        
        private ObjectChangeTracker changeTrackerField;
        
        private bool isAvatarField;
        
        private bool isFreeField;
        
        private byte[] photoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cardholder Cardholder
        {
            get
            {
                return this.cardholderField;
            }
            set
            {
                this.cardholderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid CardholderUID
        {
            get
            {
                return this.cardholderUIDField;
            }
            set
            {
                this.cardholderUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                return this.changeTrackerField;
            }
            set
            {
                this.changeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAvatar
        {
            get
            {
                return this.isAvatarField;
            }
            set
            {
                this.isAvatarField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsFree
        {
            get
            {
                return this.isFreeField;
            }
            set
            {
                this.isFreeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Photo
        {
            get
            {
                return this.photoField;
            }
            set
            {
                this.photoField = value;
            }
        }
    }
}
