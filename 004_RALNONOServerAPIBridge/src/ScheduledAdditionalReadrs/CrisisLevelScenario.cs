namespace RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CrisisLevelScenario", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class CrisisLevelScenario {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private CrisisLevelScenarios_Readers[] CrisisLevelScenarios_ReadersField;
        
        private bool CrisisLevelScenarios_ReadersIsLoadedField;
        
        private string DescriptionField;
        
        private bool IsActiveField;
        
        private string NameField;
        
        private System.Guid UIDField;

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
        public CrisisLevelScenarios_Readers[] CrisisLevelScenarios_Readers {
            get {
                return this.CrisisLevelScenarios_ReadersField;
            }
            set {
                this.CrisisLevelScenarios_ReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CrisisLevelScenarios_ReadersIsLoaded {
            get {
                return this.CrisisLevelScenarios_ReadersIsLoadedField;
            }
            set {
                this.CrisisLevelScenarios_ReadersIsLoadedField = value;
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
        public bool IsActive {
            get {
                return this.IsActiveField;
            }
            set {
                this.IsActiveField = value;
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
    }
}
