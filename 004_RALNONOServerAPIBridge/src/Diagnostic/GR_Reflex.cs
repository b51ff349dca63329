namespace RALNONO.Server.API.Bridge.Diagnostic {
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GR_Reflex", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class GR_Reflex : object {
        
        private System.Nullable<System.Guid> ActionsGroupUIDField;
        
        private AlarmZones_GlobalReflexes[] AlarmZones_GlobalReflexesField;
        
        private bool AlarmZones_GlobalReflexesIsLoadedField;
        
        private string AssemblyQualifiedNameField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private GR_ActionsGroup GR_ActionsGroupField;
        
        private bool IsActiveField;
        
        private System.Nullable<bool> IsExecutedByControllerField;
        
        private System.Nullable<bool> IsExecutedByPCSoftwareField;
        
        private string NameField;
        
        private string OwnerSiteNameField;
        
        private System.Guid OwnerSiteUIDField;
        
        private string[] RelatedUIDsField;
        
        private string SerilizedDataField;
        
        private Site SiteField;
        
        private System.Guid UIDField;
        
        private System.Nullable<System.Guid> WeeklyProgramUIDField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> ActionsGroupUID {
            get {
                return this.ActionsGroupUIDField;
            }
            set {
                this.ActionsGroupUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AlarmZones_GlobalReflexes[] AlarmZones_GlobalReflexes {
            get {
                return this.AlarmZones_GlobalReflexesField;
            }
            set {
                this.AlarmZones_GlobalReflexesField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AlarmZones_GlobalReflexesIsLoaded {
            get {
                return this.AlarmZones_GlobalReflexesIsLoadedField;
            }
            set {
                this.AlarmZones_GlobalReflexesIsLoadedField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssemblyQualifiedName {
            get {
                return this.AssemblyQualifiedNameField;
            }
            set {
                this.AssemblyQualifiedNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public GR_ActionsGroup GR_ActionsGroup {
            get {
                return this.GR_ActionsGroupField;
            }
            set {
                this.GR_ActionsGroupField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActive {
            get {
                return this.IsActiveField;
            }
            set {
                this.IsActiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsExecutedByController {
            get {
                return this.IsExecutedByControllerField;
            }
            set {
                this.IsExecutedByControllerField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsExecutedByPCSoftware {
            get {
                return this.IsExecutedByPCSoftwareField;
            }
            set {
                this.IsExecutedByPCSoftwareField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OwnerSiteName {
            get {
                return this.OwnerSiteNameField;
            }
            set {
                this.OwnerSiteNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid OwnerSiteUID {
            get {
                return this.OwnerSiteUIDField;
            }
            set {
                this.OwnerSiteUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] RelatedUIDs {
            get {
                return this.RelatedUIDsField;
            }
            set {
                this.RelatedUIDsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SerilizedData {
            get {
                return this.SerilizedDataField;
            }
            set {
                this.SerilizedDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Site Site {
            get {
                return this.SiteField;
            }
            set {
                this.SiteField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> WeeklyProgramUID {
            get {
                return this.WeeklyProgramUIDField;
            }
            set {
                this.WeeklyProgramUIDField = value;
            }
        }
    }
}
