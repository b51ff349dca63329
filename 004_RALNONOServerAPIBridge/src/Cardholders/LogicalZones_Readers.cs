namespace RALNONO.Server.API.Bridge.Cardholders {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LogicalZones_Readers", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class LogicalZones_Readers {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private bool IsAccessGrantedWhenFullField;
        
        private System.Guid LogicalZoneUIDField;
        
        private ParkingZone ParkingZoneField;
        
        private System.Guid ReaderUIDField;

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
        public bool IsAccessGrantedWhenFull {
            get {
                return this.IsAccessGrantedWhenFullField;
            }
            set {
                this.IsAccessGrantedWhenFullField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid LogicalZoneUID {
            get {
                return this.LogicalZoneUIDField;
            }
            set {
                this.LogicalZoneUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ParkingZone ParkingZone {
            get {
                return this.ParkingZoneField;
            }
            set {
                this.ParkingZoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ReaderUID {
            get {
                return this.ReaderUIDField;
            }
            set {
                this.ReaderUIDField = value;
            }
        }
    }
}
