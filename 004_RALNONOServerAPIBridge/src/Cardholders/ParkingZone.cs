namespace RALNONO.Server.API.Bridge.Cardholders {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ParkingZone", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class ParkingZone
    {
        
        private System.Nullable<int> ActualFreePlacesField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private System.Collections.Generic.List<Controllers_Reflexes> Controllers_ReflexesField;
        
        private bool Controllers_ReflexesIsLoadedField;
        
        private string DescriptionField;
        
        private bool IsFullField;
        
        private System.Collections.Generic.List<LogicalZones_Readers> LogicalZones_ReadersField;
        
        private bool LogicalZones_ReadersIsLoadedField;
        
        private System.Nullable<int> MaxNumOfPlacesField;
        
        private string NameField;
        
        private ParkingLot ParkingLotField;
        
        private System.Guid ParkingLotUIDField;
        
        private ParkingUserGroup ParkingUserGroupField;
        
        private System.Guid ParkingUserGroupUIDField;
        
        private System.Nullable<System.Guid> ProcessToActivateIfFullUIDField;
        
        private System.Nullable<System.Guid> ProcessToActivateIfNotFullUIDField;
        
        private System.Nullable<System.Guid> SiteUIDField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ActualFreePlaces
        {
            get
            {
                return this.ActualFreePlacesField;
            }
            set
            {
                this.ActualFreePlacesField = value;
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
        public System.Collections.Generic.List<Controllers_Reflexes> Controllers_Reflexes
        {
            get
            {
                return this.Controllers_ReflexesField;
            }
            set
            {
                this.Controllers_ReflexesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_ReflexesIsLoaded
        {
            get
            {
                return this.Controllers_ReflexesIsLoadedField;
            }
            set
            {
                this.Controllers_ReflexesIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsFull
        {
            get
            {
                return this.IsFullField;
            }
            set
            {
                this.IsFullField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<LogicalZones_Readers> LogicalZones_Readers
        {
            get
            {
                return this.LogicalZones_ReadersField;
            }
            set
            {
                this.LogicalZones_ReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LogicalZones_ReadersIsLoaded
        {
            get
            {
                return this.LogicalZones_ReadersIsLoadedField;
            }
            set
            {
                this.LogicalZones_ReadersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MaxNumOfPlaces
        {
            get
            {
                return this.MaxNumOfPlacesField;
            }
            set
            {
                this.MaxNumOfPlacesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ParkingLot ParkingLot
        {
            get
            {
                return this.ParkingLotField;
            }
            set
            {
                this.ParkingLotField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ParkingLotUID
        {
            get
            {
                return this.ParkingLotUIDField;
            }
            set
            {
                this.ParkingLotUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ParkingUserGroup ParkingUserGroup
        {
            get
            {
                return this.ParkingUserGroupField;
            }
            set
            {
                this.ParkingUserGroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ParkingUserGroupUID
        {
            get
            {
                return this.ParkingUserGroupUIDField;
            }
            set
            {
                this.ParkingUserGroupUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> ProcessToActivateIfFullUID
        {
            get
            {
                return this.ProcessToActivateIfFullUIDField;
            }
            set
            {
                this.ProcessToActivateIfFullUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> ProcessToActivateIfNotFullUID
        {
            get
            {
                return this.ProcessToActivateIfNotFullUIDField;
            }
            set
            {
                this.ProcessToActivateIfNotFullUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> SiteUID
        {
            get
            {
                return this.SiteUIDField;
            }
            set
            {
                this.SiteUIDField = value;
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
