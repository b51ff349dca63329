using System;

namespace RALNONO.Server.API.Bridge.Controllers
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ParkingUserGroup", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class ParkingUserGroup : object
    {
        private Cardholder[] cardholdersField;
        
        private bool cardholdersIsLoadedField;
        
        private ObjectChangeTracker changeTrackerField;
        
        private string descriptionField;
        
        private string nameField;
        
        private ParkingZone[] parkingZonesField;
        
        private bool parkingZonesIsLoadedField;
        
        private System.Nullable<System.Guid> siteUIDField;
        
        private System.Guid uIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cardholder[] Cardholders
        {
            get
            {
                return this.cardholdersField;
            }
            set
            {
                this.cardholdersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CardholdersIsLoaded
        {
            get
            {
                return this.cardholdersIsLoadedField;
            }
            set
            {
                this.cardholdersIsLoadedField = value;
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
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ParkingZone[] ParkingZones
        {
            get
            {
                return this.parkingZonesField;
            }
            set
            {
                this.parkingZonesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ParkingZonesIsLoaded
        {
            get
            {
                return this.parkingZonesIsLoadedField;
            }
            set
            {
                this.parkingZonesIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> SiteUID
        {
            get
            {
                return this.siteUIDField;
            }
            set
            {
                this.siteUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID
        {
            get
            {
                return this.uIDField;
            }
            set
            {
                this.uIDField = value;
            }
        }
    }
}
