#pragma warning disable 1591

namespace RALNONO.Server.API.Bridge.AlarmZone
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BioDevFingerprint", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class BioDevFingerprint
    {

        private BioDevCardholder BioDevCardholderField;

        private System.Guid CardholderUIDField;

        private ObjectChangeTracker ChangeTrackerField;

        private byte[] DataField;

        private byte IndexField;

        private byte QualityField;

        private System.Guid UIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public BioDevCardholder BioDevCardholder
        {
            get
            {
                return this.BioDevCardholderField;
            }
            set
            {
                this.BioDevCardholderField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid CardholderUID
        {
            get
            {
                return this.CardholderUIDField;
            }
            set
            {
                this.CardholderUIDField = value;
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
        public byte[] Data
        {
            get
            {
                return this.DataField;
            }
            set
            {
                this.DataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte Index
        {
            get
            {
                return this.IndexField;
            }
            set
            {
                this.IndexField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte Quality
        {
            get
            {
                return this.QualityField;
            }
            set
            {
                this.QualityField = value;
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

#pragma warning restore 1591
