namespace RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ManualEvent", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class ManualEvent {
        
        private string ApiKeyField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private string DescriptionField;
        
        private string NameField;
        
        private System.Guid OwnerSiteUIDField;
        
        private string[] RelatedUIDsField;
        
        private bool ShowOnDashboardField;
        
        private Site SiteField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApiKey {
            get {
                return this.ApiKeyField;
            }
            set {
                this.ApiKeyField = value;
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
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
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
        public System.Guid OwnerSiteUID {
            get {
                return this.OwnerSiteUIDField;
            }
            set {
                this.OwnerSiteUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] RelatedUIDs {
            get {
                return this.RelatedUIDsField;
            }
            set {
                this.RelatedUIDsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowOnDashboard {
            get {
                return this.ShowOnDashboardField;
            }
            set {
                this.ShowOnDashboardField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Site Site {
            get {
                return this.SiteField;
            }
            set {
                this.SiteField = value;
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
