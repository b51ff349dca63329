namespace RALNONO.Server.API.Bridge.Input
{
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BioDevReader", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class BioDevReader
    {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private System.Nullable<System.DateTime> DisconnectTimeField;
        
        private string FirmwareVersionField;
        
        private string IPAddressField;
        
        private bool IsCardSupportedField;

        private bool IsEnrollmentReaderField;

        private bool IsFingerprintSupportedField;

        private bool IsKeypadSupportedField;

        private byte ManufacturerCodeField;

        private byte ModeOfOperationField;

        private string ModelField;

        private string NumberOfEnrolledCardholdersField;

        private byte PendingsField;

        private int PortField;

        private Reader ReaderField;

        private string ReaderModelField;

        private string RealReaderNameField;

        private byte ScanQualityField;

        private string SerialNumberField;

        private byte StatusField;

        private System.Guid UIDField;

        private int UserCapacityField;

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
        public System.Nullable<System.DateTime> DisconnectTime
        {
            get
            {
                return this.DisconnectTimeField;
            }
            set
            {
                this.DisconnectTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirmwareVersion
        {
            get
            {
                return this.FirmwareVersionField;
            }
            set
            {
                this.FirmwareVersionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IPAddress
        {
            get
            {
                return this.IPAddressField;
            }
            set
            {
                this.IPAddressField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCardSupported
        {
            get
            {
                return this.IsCardSupportedField;
            }
            set
            {
                this.IsCardSupportedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEnrollmentReader
        {
            get
            {
                return this.IsEnrollmentReaderField;
            }
            set
            {
                this.IsEnrollmentReaderField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsFingerprintSupported
        {
            get
            {
                return this.IsFingerprintSupportedField;
            }
            set
            {
                this.IsFingerprintSupportedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsKeypadSupported
        {
            get
            {
                return this.IsKeypadSupportedField;
            }
            set
            {
                this.IsKeypadSupportedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ManufacturerCode
        {
            get
            {
                return this.ManufacturerCodeField;
            }
            set
            {
                this.ManufacturerCodeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ModeOfOperation
        {
            get
            {
                return this.ModeOfOperationField;
            }
            set
            {
                this.ModeOfOperationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Model
        {
            get
            {
                return this.ModelField;
            }
            set
            {
                this.ModelField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumberOfEnrolledCardholders
        {
            get
            {
                return this.NumberOfEnrolledCardholdersField;
            }
            set
            {
                this.NumberOfEnrolledCardholdersField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte Pendings
        {
            get
            {
                return this.PendingsField;
            }
            set
            {
                this.PendingsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Port
        {
            get
            {
                return this.PortField;
            }
            set
            {
                this.PortField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Reader Reader
        {
            get
            {
                return this.ReaderField;
            }
            set
            {
                this.ReaderField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReaderModel
        {
            get
            {
                return this.ReaderModelField;
            }
            set
            {
                this.ReaderModelField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RealReaderName
        {
            get
            {
                return this.RealReaderNameField;
            }
            set
            {
                this.RealReaderNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ScanQuality
        {
            get
            {
                return this.ScanQualityField;
            }
            set
            {
                this.ScanQualityField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SerialNumber
        {
            get
            {
                return this.SerialNumberField;
            }
            set
            {
                this.SerialNumberField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte Status
        {
            get
            {
                return this.StatusField;
            }
            set
            {
                this.StatusField = value;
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int UserCapacity
        {
            get
            {
                return this.UserCapacityField;
            }
            set
            {
                this.UserCapacityField = value;
            }
        }
    }
}
