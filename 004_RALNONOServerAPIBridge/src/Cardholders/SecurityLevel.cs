namespace RALNONO.Server.API.Bridge.Cardholders {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SecurityLevel", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class SecurityLevel : object {
        
        private byte AccessAuthorizationTypeField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private int DoorCloseDelayField;
        
        private byte DoorModeField;
        
        private int DoorOpenDelayField;
        
        private bool IsABPCancelledAfter50SecField;
        
        private bool IsAntiPassBackField;
        
        private bool IsDoorLockedifBufferFullField;
        
        private bool IsFreeAccessField;
        
        private bool IsNeedEscortActiveField;
        
        private bool IsToggleReaderField;
        
        private int LockOutDelayField;
        
        private System.Collections.Generic.List<RALNONO.Server.API.Bridge.Cardholders.Reader> SecurityLeve1ReadersField;
        
        private bool SecurityLeve1ReadersIsLoadedField;
        
        private System.Collections.Generic.List<RALNONO.Server.API.Bridge.Cardholders.Reader> SecurityLevel2ReadersField;
        
        private bool SecurityLevel2ReadersIsLoadedField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte AccessAuthorizationType {
            get {
                return this.AccessAuthorizationTypeField;
            }
            set {
                this.AccessAuthorizationTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DoorCloseDelay {
            get {
                return this.DoorCloseDelayField;
            }
            set {
                this.DoorCloseDelayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte DoorMode {
            get {
                return this.DoorModeField;
            }
            set {
                this.DoorModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DoorOpenDelay {
            get {
                return this.DoorOpenDelayField;
            }
            set {
                this.DoorOpenDelayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsABPCancelledAfter50Sec {
            get {
                return this.IsABPCancelledAfter50SecField;
            }
            set {
                this.IsABPCancelledAfter50SecField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAntiPassBack {
            get {
                return this.IsAntiPassBackField;
            }
            set {
                this.IsAntiPassBackField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDoorLockedifBufferFull {
            get {
                return this.IsDoorLockedifBufferFullField;
            }
            set {
                this.IsDoorLockedifBufferFullField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsFreeAccess {
            get {
                return this.IsFreeAccessField;
            }
            set {
                this.IsFreeAccessField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsNeedEscortActive {
            get {
                return this.IsNeedEscortActiveField;
            }
            set {
                this.IsNeedEscortActiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsToggleReader {
            get {
                return this.IsToggleReaderField;
            }
            set {
                this.IsToggleReaderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LockOutDelay {
            get {
                return this.LockOutDelayField;
            }
            set {
                this.LockOutDelayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<RALNONO.Server.API.Bridge.Cardholders.Reader> SecurityLeve1Readers {
            get {
                return this.SecurityLeve1ReadersField;
            }
            set {
                this.SecurityLeve1ReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SecurityLeve1ReadersIsLoaded {
            get {
                return this.SecurityLeve1ReadersIsLoadedField;
            }
            set {
                this.SecurityLeve1ReadersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<RALNONO.Server.API.Bridge.Cardholders.Reader> SecurityLevel2Readers {
            get {
                return this.SecurityLevel2ReadersField;
            }
            set {
                this.SecurityLevel2ReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SecurityLevel2ReadersIsLoaded {
            get {
                return this.SecurityLevel2ReadersIsLoadedField;
            }
            set {
                this.SecurityLevel2ReadersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
            }
        }
    }
}
