namespace RALNONO.Server.API.Bridge.DiagnosticScreen {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SecurityGroup", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class SecurityGroup : object {
        
        private string AccessGroupsOrderField;
        
        private AccessGroups_SecurityGroups[] AccessGroups_SecurityGroupsField;
        
        private bool AccessGroups_SecurityGroupsIsLoadedField;
        
        private Cardholder[] CardholdersField;
        
        private bool CardholdersIsLoadedField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private Department[] DepartmentsField;
        
        private bool DepartmentsIsLoadedField;
        
        private string DescriptionField;
        
        private bool HasReaderWithLimitedBadgeField;
        
        private bool IsAppliedToVisitorField;
        
        private string LiftAccessGroupsOrderField;
        
        private LiftNetworkReflex[] LiftNetworkReflexesField;
        
        private LiftNetworkReflex[] LiftNetworkReflexes1Field;
        
        private bool LiftNetworkReflexes1IsLoadedField;
        
        private bool LiftNetworkReflexesIsLoadedField;
        
        private string NameField;
        
        private Profiles_SecurityGroups[] Profiles_SecurityGroupsField;
        
        private bool Profiles_SecurityGroupsIsLoadedField;
        
        private ScheduledMAG[] ScheduledMAGsField;
        
        private ScheduledMAG[] ScheduledMAGs1Field;
        
        private bool ScheduledMAGs1IsLoadedField;
        
        private bool ScheduledMAGsIsLoadedField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccessGroupsOrder {
            get {
                return this.AccessGroupsOrderField;
            }
            set {
                this.AccessGroupsOrderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AccessGroups_SecurityGroups[] AccessGroups_SecurityGroups {
            get {
                return this.AccessGroups_SecurityGroupsField;
            }
            set {
                this.AccessGroups_SecurityGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AccessGroups_SecurityGroupsIsLoaded {
            get {
                return this.AccessGroups_SecurityGroupsIsLoadedField;
            }
            set {
                this.AccessGroups_SecurityGroupsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cardholder[] Cardholders {
            get {
                return this.CardholdersField;
            }
            set {
                this.CardholdersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CardholdersIsLoaded {
            get {
                return this.CardholdersIsLoadedField;
            }
            set {
                this.CardholdersIsLoadedField = value;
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
        public Department[] Departments {
            get {
                return this.DepartmentsField;
            }
            set {
                this.DepartmentsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DepartmentsIsLoaded {
            get {
                return this.DepartmentsIsLoadedField;
            }
            set {
                this.DepartmentsIsLoadedField = value;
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
        public bool HasReaderWithLimitedBadge {
            get {
                return this.HasReaderWithLimitedBadgeField;
            }
            set {
                this.HasReaderWithLimitedBadgeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAppliedToVisitor {
            get {
                return this.IsAppliedToVisitorField;
            }
            set {
                this.IsAppliedToVisitorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LiftAccessGroupsOrder {
            get {
                return this.LiftAccessGroupsOrderField;
            }
            set {
                this.LiftAccessGroupsOrderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LiftNetworkReflex[] LiftNetworkReflexes {
            get {
                return this.LiftNetworkReflexesField;
            }
            set {
                this.LiftNetworkReflexesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LiftNetworkReflex[] LiftNetworkReflexes1 {
            get {
                return this.LiftNetworkReflexes1Field;
            }
            set {
                this.LiftNetworkReflexes1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LiftNetworkReflexes1IsLoaded {
            get {
                return this.LiftNetworkReflexes1IsLoadedField;
            }
            set {
                this.LiftNetworkReflexes1IsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LiftNetworkReflexesIsLoaded {
            get {
                return this.LiftNetworkReflexesIsLoadedField;
            }
            set {
                this.LiftNetworkReflexesIsLoadedField = value;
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
        public Profiles_SecurityGroups[] Profiles_SecurityGroups {
            get {
                return this.Profiles_SecurityGroupsField;
            }
            set {
                this.Profiles_SecurityGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Profiles_SecurityGroupsIsLoaded {
            get {
                return this.Profiles_SecurityGroupsIsLoadedField;
            }
            set {
                this.Profiles_SecurityGroupsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScheduledMAG[] ScheduledMAGs {
            get {
                return this.ScheduledMAGsField;
            }
            set {
                this.ScheduledMAGsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScheduledMAG[] ScheduledMAGs1 {
            get {
                return this.ScheduledMAGs1Field;
            }
            set {
                this.ScheduledMAGs1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ScheduledMAGs1IsLoaded {
            get {
                return this.ScheduledMAGs1IsLoadedField;
            }
            set {
                this.ScheduledMAGs1IsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ScheduledMAGsIsLoaded {
            get {
                return this.ScheduledMAGsIsLoadedField;
            }
            set {
                this.ScheduledMAGsIsLoadedField = value;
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
