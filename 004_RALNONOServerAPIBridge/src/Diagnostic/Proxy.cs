#pragma warning disable 1591

namespace RALNONO.Server.API.Bridge.Diagnostic
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Area", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Area
    {

        private byte AntipassbackLevelField;

        private int CapacityField;

        private RALNONO.Server.API.Bridge.Diagnostic.ObjectChangeTracker ChangeTrackerField;

        private RALNONO.Server.API.Bridge.Diagnostic.Area[] ChildAreasField;

        private bool ChildAreasIsLoadedField;

        private int CurrentCountField;

        private string DescriptionField;

        private RALNONO.Server.API.Bridge.Diagnostic.Reader[] InReadersField;

        private bool InReadersIsLoadedField;

        private RALNONO.Server.API.Bridge.Diagnostic.Cardholder[] InsideCardholdersField;

        private bool InsideCardholdersIsLoadedField;

        private System.DateTime LastUpdatedOnField;

        private string NameField;

        private RALNONO.Server.API.Bridge.Diagnostic.Reader[] OutReadersField;

        private bool OutReadersIsLoadedField;

        private System.Guid OwnerSiteUIDField;

        private RALNONO.Server.API.Bridge.Diagnostic.Area ParentAreaField;

        private System.Guid ParentAreaUIDField;

        private string PathField;

        private string[] RelatedUIDsField;

        private RALNONO.Server.API.Bridge.Diagnostic.Site SiteField;

        private RALNONO.Server.API.Bridge.Diagnostic.Site[] SitesField;

        private bool SitesIsLoadedField;

        private byte StateField;

        private int TotalCountField;

        private System.Guid UIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte AntipassbackLevel
        {
            get
            {
                return this.AntipassbackLevelField;
            }
            set
            {
                this.AntipassbackLevelField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Capacity
        {
            get
            {
                return this.CapacityField;
            }
            set
            {
                this.CapacityField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Diagnostic.ObjectChangeTracker ChangeTracker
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
        public RALNONO.Server.API.Bridge.Diagnostic.Area[] ChildAreas
        {
            get
            {
                return this.ChildAreasField;
            }
            set
            {
                this.ChildAreasField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ChildAreasIsLoaded
        {
            get
            {
                return this.ChildAreasIsLoadedField;
            }
            set
            {
                this.ChildAreasIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CurrentCount
        {
            get
            {
                return this.CurrentCountField;
            }
            set
            {
                this.CurrentCountField = value;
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
        public RALNONO.Server.API.Bridge.Diagnostic.Reader[] InReaders
        {
            get
            {
                return this.InReadersField;
            }
            set
            {
                this.InReadersField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InReadersIsLoaded
        {
            get
            {
                return this.InReadersIsLoadedField;
            }
            set
            {
                this.InReadersIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Diagnostic.Cardholder[] InsideCardholders
        {
            get
            {
                return this.InsideCardholdersField;
            }
            set
            {
                this.InsideCardholdersField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InsideCardholdersIsLoaded
        {
            get
            {
                return this.InsideCardholdersIsLoadedField;
            }
            set
            {
                this.InsideCardholdersIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastUpdatedOn
        {
            get
            {
                return this.LastUpdatedOnField;
            }
            set
            {
                this.LastUpdatedOnField = value;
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
        public RALNONO.Server.API.Bridge.Diagnostic.Reader[] OutReaders
        {
            get
            {
                return this.OutReadersField;
            }
            set
            {
                this.OutReadersField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OutReadersIsLoaded
        {
            get
            {
                return this.OutReadersIsLoadedField;
            }
            set
            {
                this.OutReadersIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid OwnerSiteUID
        {
            get
            {
                return this.OwnerSiteUIDField;
            }
            set
            {
                this.OwnerSiteUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Diagnostic.Area ParentArea
        {
            get
            {
                return this.ParentAreaField;
            }
            set
            {
                this.ParentAreaField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ParentAreaUID
        {
            get
            {
                return this.ParentAreaUIDField;
            }
            set
            {
                this.ParentAreaUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Path
        {
            get
            {
                return this.PathField;
            }
            set
            {
                this.PathField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] RelatedUIDs
        {
            get
            {
                return this.RelatedUIDsField;
            }
            set
            {
                this.RelatedUIDsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Diagnostic.Site Site
        {
            get
            {
                return this.SiteField;
            }
            set
            {
                this.SiteField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Diagnostic.Site[] Sites
        {
            get
            {
                return this.SitesField;
            }
            set
            {
                this.SitesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SitesIsLoaded
        {
            get
            {
                return this.SitesIsLoadedField;
            }
            set
            {
                this.SitesIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte State
        {
            get
            {
                return this.StateField;
            }
            set
            {
                this.StateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TotalCount
        {
            get
            {
                return this.TotalCountField;
            }
            set
            {
                this.TotalCountField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccessGroup", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class AccessGroup
    {

        private byte AccessGroupTypeField;

        private RALNONO.Server.API.Bridge.Diagnostic.AccessGroupUnit[] AccessGroupUnitsField;

        private bool AccessGroupUnitsIsLoadedField;

        private RALNONO.Server.API.Bridge.Diagnostic.AccessGroups_SecurityGroups[] AccessGroups_SecurityGroupsField;

        private bool AccessGroups_SecurityGroupsIsLoadedField;

        private string ApiKeyField;

        private RALNONO.Server.API.Bridge.Diagnostic.ObjectChangeTracker ChangeTrackerField;

        private bool CreateAlsoMagField;

        private string DataField;

        private string DescriptionField;

        private bool IsAnyTimeAnyWhereField;

        private RALNONO.Server.API.Bridge.Diagnostic.LiftNetworkReflex[] LiftNetworkReflexesField;

        private bool LiftNetworkReflexesIsLoadedField;

        private string NameField;

        private System.Guid OwnerSiteUIDField;

        private RALNONO.Server.API.Bridge.Diagnostic.Profiles_AccessGroups[] Profiles_AccessGroupsField;

        private bool Profiles_AccessGroupsIsLoadedField;

        private string[] RelatedUIDsField;

        private string SelfWeeklyProgramNameField;

        private RALNONO.Server.API.Bridge.Diagnostic.Site SiteField;

        private System.Guid UIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte AccessGroupType
        {
            get
            {
                return this.AccessGroupTypeField;
            }
            set
            {
                this.AccessGroupTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Diagnostic.AccessGroupUnit[] AccessGroupUnits
        {
            get
            {
                return this.AccessGroupUnitsField;
            }
            set
            {
                this.AccessGroupUnitsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AccessGroupUnitsIsLoaded
        {
            get
            {
                return this.AccessGroupUnitsIsLoadedField;
            }
            set
            {
                this.AccessGroupUnitsIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Diagnostic.AccessGroups_SecurityGroups[] AccessGroups_SecurityGroups
        {
            get
            {
                return this.AccessGroups_SecurityGroupsField;
            }
            set
            {
                this.AccessGroups_SecurityGroupsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AccessGroups_SecurityGroupsIsLoaded
        {
            get
            {
                return this.AccessGroups_SecurityGroupsIsLoadedField;
            }
            set
            {
                this.AccessGroups_SecurityGroupsIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApiKey
        {
            get
            {
                return this.ApiKeyField;
            }
            set
            {
                this.ApiKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Diagnostic.ObjectChangeTracker ChangeTracker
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
        public bool CreateAlsoMag
        {
            get
            {
                return this.CreateAlsoMagField;
            }
            set
            {
                this.CreateAlsoMagField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Data
        {
            get
            {
                return this.DataField;
            }
            set
            {
                this.DataField = value;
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
        public bool IsAnyTimeAnyWhere
        {
            get
            {
                return this.IsAnyTimeAnyWhereField;
            }
            set
            {
                this.IsAnyTimeAnyWhereField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Diagnostic.LiftNetworkReflex[] LiftNetworkReflexes
        {
            get
            {
                return this.LiftNetworkReflexesField;
            }
            set
            {
                this.LiftNetworkReflexesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LiftNetworkReflexesIsLoaded
        {
            get
            {
                return this.LiftNetworkReflexesIsLoadedField;
            }
            set
            {
                this.LiftNetworkReflexesIsLoadedField = value;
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
        public System.Guid OwnerSiteUID
        {
            get
            {
                return this.OwnerSiteUIDField;
            }
            set
            {
                this.OwnerSiteUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Diagnostic.Profiles_AccessGroups[] Profiles_AccessGroups
        {
            get
            {
                return this.Profiles_AccessGroupsField;
            }
            set
            {
                this.Profiles_AccessGroupsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Profiles_AccessGroupsIsLoaded
        {
            get
            {
                return this.Profiles_AccessGroupsIsLoadedField;
            }
            set
            {
                this.Profiles_AccessGroupsIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] RelatedUIDs
        {
            get
            {
                return this.RelatedUIDsField;
            }
            set
            {
                this.RelatedUIDsField = value;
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
        public RALNONO.Server.API.Bridge.Diagnostic.Site Site
        {
            get
            {
                return this.SiteField;
            }
            set
            {
                this.SiteField = value;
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

#pragma warning restore 1591
