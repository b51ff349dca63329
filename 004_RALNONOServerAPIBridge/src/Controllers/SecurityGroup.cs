using System;

namespace RALNONO.Server.API.Bridge.Controllers
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SecurityGroup", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class SecurityGroup : object
    {
        private string genericAccessGroupsOrderField;
        
        private AccessGroups_SecurityGroups[] genericAccessGroups_SecurityGroupsField;
        
        private bool genericAccessGroups_SecurityGroupsIsLoadedField;
        
        private Cardholder[] genericCardholdersField;
        
        private bool genericCardholdersIsLoadedField;
        
        private ObjectChangeTracker genericChangeTrackerField;
        
        private Department[] genericDepartmentsField;
        
        private bool genericDepartmentsIsLoadedField;
        
        private string genericDescriptionField;
        
        private bool genericHasReaderWithLimitedBadgeField;
        
        private bool genericIsAppliedToVisitorField;
        
        private string genericLiftAccessGroupsOrderField;
        
        private LiftNetworkReflex[] genericLiftNetworkReflexesField;
        
        private LiftNetworkReflex[] genericLiftNetworkReflexes1Field;
        
        private bool genericLiftNetworkReflexes1IsLoadedField;
        
        private bool genericLiftNetworkReflexesIsLoadedField;
        
        private string genericNameField;
        
        private Profiles_SecurityGroups[] genericProfiles_SecurityGroupsField;
        
        private bool genericProfiles_SecurityGroupsIsLoadedField;
        
        private ScheduledMAG[] genericScheduledMAGsField;
        
        private ScheduledMAG[] genericScheduledMAGs1Field;
        
        private bool genericScheduledMAGs1IsLoadedField;
        
        private bool genericScheduledMAGsIsLoadedField;
        
        private System.Guid genericUIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccessGroupsOrder
        {
            get
            {
                return this.genericAccessGroupsOrderField;
            }
            set
            {
                this.genericAccessGroupsOrderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AccessGroups_SecurityGroups[] AccessGroups_SecurityGroups
        {
            get
            {
                return this.genericAccessGroups_SecurityGroupsField;
            }
            set
            {
                this.genericAccessGroups_SecurityGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AccessGroups_SecurityGroupsIsLoaded
        {
            get
            {
                return this.genericAccessGroups_SecurityGroupsIsLoadedField;
            }
            set
            {
                this.genericAccessGroups_SecurityGroupsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cardholder[] Cardholders
        {
            get
            {
                return this.genericCardholdersField;
            }
            set
            {
                this.genericCardholdersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CardholdersIsLoaded
        {
            get
            {
                return this.genericCardholdersIsLoadedField;
            }
            set
            {
                this.genericCardholdersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                return this.genericChangeTrackerField;
            }
            set
            {
                this.genericChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Department[] Departments
        {
            get
            {
                return this.genericDepartmentsField;
            }
            set
            {
                this.genericDepartmentsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DepartmentsIsLoaded
        {
            get
            {
                return this.genericDepartmentsIsLoadedField;
            }
            set
            {
                this.genericDepartmentsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.genericDescriptionField;
            }
            set
            {
                this.genericDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasReaderWithLimitedBadge
        {
            get
            {
                return this.genericHasReaderWithLimitedBadgeField;
            }
            set
            {
                this.genericHasReaderWithLimitedBadgeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAppliedToVisitor
        {
            get
            {
                return this.genericIsAppliedToVisitorField;
            }
            set
            {
                this.genericIsAppliedToVisitorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LiftAccessGroupsOrder
        {
            get
            {
                return this.genericLiftAccessGroupsOrderField;
            }
            set
            {
                this.genericLiftAccessGroupsOrderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LiftNetworkReflex[] LiftNetworkReflexes
        {
            get
            {
                return this.genericLiftNetworkReflexesField;
            }
            set
            {
                this.genericLiftNetworkReflexesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LiftNetworkReflex[] LiftNetworkReflexes1
        {
            get
            {
                return this.genericLiftNetworkReflexes1Field;
            }
            set
            {
                this.genericLiftNetworkReflexes1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LiftNetworkReflexes1IsLoaded
        {
            get
            {
                return this.genericLiftNetworkReflexes1IsLoadedField;
            }
            set
            {
                this.genericLiftNetworkReflexes1IsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LiftNetworkReflexesIsLoaded
        {
            get
            {
                return this.genericLiftNetworkReflexesIsLoadedField;
            }
            set
            {
                this.genericLiftNetworkReflexesIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.genericNameField;
            }
            set
            {
                this.genericNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Profiles_SecurityGroups[] Profiles_SecurityGroups
        {
            get
            {
                return this.genericProfiles_SecurityGroupsField;
            }
            set
            {
                this.genericProfiles_SecurityGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Profiles_SecurityGroupsIsLoaded
        {
            get
            {
                return this.genericProfiles_SecurityGroupsIsLoadedField;
            }
            set
            {
                this.genericProfiles_SecurityGroupsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScheduledMAG[] ScheduledMAGs
        {
            get
            {
                return this.genericScheduledMAGsField;
            }
            set
            {
                this.genericScheduledMAGsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScheduledMAG[] ScheduledMAGs1
        {
            get
            {
                return this.genericScheduledMAGs1Field;
            }
            set
            {
                this.genericScheduledMAGs1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ScheduledMAGs1IsLoaded
        {
            get
            {
                return this.genericScheduledMAGs1IsLoadedField;
            }
            set
            {
                this.genericScheduledMAGs1IsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ScheduledMAGsIsLoaded
        {
            get
            {
                return this.genericScheduledMAGsIsLoadedField;
            }
            set
            {
                this.genericScheduledMAGsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID
        {
            get
            {
                return this.genericUIDField;
            }
            set
            {
                this.genericUIDField = value;
            }
        }
    }
}
