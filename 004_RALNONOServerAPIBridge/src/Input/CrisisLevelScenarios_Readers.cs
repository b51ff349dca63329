namespace RALNONO.Server.API.Bridge.Input
{
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CrisisLevelScenarios_Readers", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class CrisisLevelScenarios_Readers
    {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private byte CrisisLevelField;
        
        private CrisisLevelScenario CrisisLevelScenarioField;
        
        private Reader ReaderField;
        
        private System.Guid ReaderUIDField;
        
        private System.Guid ScenarioUIDField;
        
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
        public byte CrisisLevel
        {
            get
            {
                return this.CrisisLevelField;
            }
            set
            {
                this.CrisisLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CrisisLevelScenario CrisisLevelScenario
        {
            get
            {
                return this.CrisisLevelScenarioField;
            }
            set
            {
                this.CrisisLevelScenarioField = value;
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
        public System.Guid ReaderUID
        {
            get
            {
                return this.ReaderUIDField;
            }
            set
            {
                this.ReaderUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ScenarioUID
        {
            get
            {
                return this.ScenarioUIDField;
            }
            set
            {
                this.ScenarioUIDField = value;
            }
        }
    }
}
