namespace RALNONO.Server.API.Bridge.Cards {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Area", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=
        true)]
    public partial class Area {
        
        private int CapacityField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private Area[] ChildAreasField;
        
        private bool ChildAreasIsLoadedField;
        
        private int CurrentCountField;
        
        private string DescriptionField;
        
        private Reader[] InReadersField;
        
        private bool InReadersIsLoadedField;
        
        private Cardholder[] InsideCardholdersField;
        
        private bool InsideCardholdersIsLoadedField;
        
        private System.DateTime LastUpdatedOnField;
        
        private string NameField;
        
        private Reader[] OutReadersField;
        
        private bool OutReadersIsLoadedField;
        
        private Area ParentAreaField;
        
        private System.Guid ParentAreaUIDField;
        
        private string PathField;
        
        private byte StateField;
        
        private int TotalCountField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Capacity {
            get {
                return this.CapacityField;
            }
            set {
                this.CapacityField = value;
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
        public Area[] ChildAreas {
            get {
                return this.ChildAreasField;
            }
            set {
                this.ChildAreasField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ChildAreasIsLoaded {
            get {
                return this.ChildAreasIsLoadedField;
            }
            set {
                this.ChildAreasIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CurrentCount {
            get {
                return this.CurrentCountField;
            }
            set {
                this.CurrentCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Reader[] InReaders {
            get {
                return this.InReadersField;
            }
            set {
                this.InReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InReadersIsLoaded {
            get {
                return this.InReadersIsLoadedField;
            }
            set {
                this.InReadersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cardholder[] InsideCardholders {
            get {
                return this.InsideCardholdersField;
            }
            set {
                this.InsideCardholdersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InsideCardholdersIsLoaded {
            get {
                return this.InsideCardholdersIsLoadedField;
            }
            set {
                this.InsideCardholdersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastUpdatedOn {
            get {
                return this.LastUpdatedOnField;
            }
            set {
                this.LastUpdatedOnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Reader[] OutReaders {
            get {
                return this.OutReadersField;
            }
            set {
                this.OutReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OutReadersIsLoaded {
            get {
                return this.OutReadersIsLoadedField;
            }
            set {
                this.OutReadersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Area ParentArea {
            get {
                return this.ParentAreaField;
            }
            set {
                this.ParentAreaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ParentAreaUID {
            get {
                return this.ParentAreaUIDField;
            }
            set {
                this.ParentAreaUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Path {
            get {
                return this.PathField;
            }
            set {
                this.PathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte State {
            get {
                return this.StateField;
            }
            set {
                this.StateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TotalCount {
            get {
                return this.TotalCountField;
            }
            set {
                this.TotalCountField = value;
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
