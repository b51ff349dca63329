namespace RALNONO.Server.API.Bridge.Diagnostic
{
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccessGroupUnit", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class AccessGroupUnit : object
    {
        
        private AccessGroup AccessGroupField;

        private System.Guid AccessGroupUIDField;
        
        private ObjectChangeTracker ChangeTrackerField;

        private byte CrisisLevelField;
        
        private Output OutputField;
        
        private Reader ReaderField;

        private System.Guid ReaderUIDField;

        private System.Nullable<System.Guid> RelayUIDField;

        private string SelfAccessGroupNameField;

        private string SelfControllerNameField;

        private string SelfNetworkNameField;

        private int SelfReaderFunctionIDsField;

        private string SelfReaderNameField;

        private string SelfRelayNameField;

        private string SelfWeeklyProgramNameField;

        private System.Guid UIDField;
        
        private WeeklyProgram WeeklyProgramField;

        private System.Guid WeeklyProgramUIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AccessGroup AccessGroup
        {
            get
            {
                return this.AccessGroupField;
            }
            set
            {
                this.AccessGroupField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid AccessGroupUID
        {
            get
            {
                return this.AccessGroupUIDField;
            }
            set
            {
                this.AccessGroupUIDField = value;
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
        public Output Output
        {
            get
            {
                return this.OutputField;
            }
            set
            {
                this.OutputField = value;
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
        public System.Nullable<System.Guid> RelayUID
        {
            get
            {
                return this.RelayUIDField;
            }
            set
            {
                this.RelayUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfAccessGroupName
        {
            get
            {
                return this.SelfAccessGroupNameField;
            }
            set
            {
                this.SelfAccessGroupNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfControllerName
        {
            get
            {
                return this.SelfControllerNameField;
            }
            set
            {
                this.SelfControllerNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfNetworkName
        {
            get
            {
                return this.SelfNetworkNameField;
            }
            set
            {
                this.SelfNetworkNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SelfReaderFunctionIDs
        {
            get
            {
                return this.SelfReaderFunctionIDsField;
            }
            set
            {
                this.SelfReaderFunctionIDsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfReaderName
        {
            get
            {
                return this.SelfReaderNameField;
            }
            set
            {
                this.SelfReaderNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfRelayName
        {
            get
            {
                return this.SelfRelayNameField;
            }
            set
            {
                this.SelfRelayNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfWeeklyProgramName
        {
            get
            {
                return this.SelfWeeklyProgramNameField;
            }
            set
            {
                this.SelfWeeklyProgramNameField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WeeklyProgram WeeklyProgram
        {
            get
            {
                return this.WeeklyProgramField;
            }
            set
            {
                this.WeeklyProgramField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid WeeklyProgramUID
        {
            get
            {
                return this.WeeklyProgramUIDField;
            }
            set
            {
                this.WeeklyProgramUIDField = value;
            }
        }
    }
}
