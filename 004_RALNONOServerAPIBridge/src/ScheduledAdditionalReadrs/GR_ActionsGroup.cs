namespace RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GR_ActionsGroup", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class GR_ActionsGroup {
        private RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.Actions_Groups[] Actions_GroupsField;
        
        private bool Actions_GroupsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.ObjectChangeTracker ChangeTrackerField;
        
        private string DescriptionField;
        
        private RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.GR_Reflex[] GR_ReflexField;
        
        private bool GR_ReflexIsLoadedField;
        
        private string NameField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.Actions_Groups[] Actions_Groups {
            get {
                return this.Actions_GroupsField;
            }
            set {
                this.Actions_GroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Actions_GroupsIsLoaded {
            get {
                return this.Actions_GroupsIsLoadedField;
            }
            set {
                this.Actions_GroupsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.ObjectChangeTracker ChangeTracker {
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
        public RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.GR_Reflex[] GR_Reflex {
            get {
                return this.GR_ReflexField;
            }
            set {
                this.GR_ReflexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GR_ReflexIsLoaded {
            get {
                return this.GR_ReflexIsLoadedField;
            }
            set {
                this.GR_ReflexIsLoadedField = value;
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
        public System.Guid UID {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
            }
        }

        public GR_ActionsGroup() {
        }        
    }
}
