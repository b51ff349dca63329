namespace RALNONO.Server.API.Bridge.Cardholders
{
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Controller", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Controller
    {
        
        private System.Nullable<int> ActiveExternalField;
        
        private short AddressField;
        
        private System.Collections.Generic.List<AlarmState> AlarmStatesField;
        
        private bool AlarmStatesIsLoadedField;
        
        private string ApiKeyField;
        
        private int CardCapacityField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private System.Collections.Generic.List<Controllers_AccessWeeklyPrograms> Controllers_AccessWeeklyProgramsField;
        
        private bool Controllers_AccessWeeklyProgramsIsLoadedField;
        
        private System.Collections.Generic.List<Controllers_Cards> Controllers_CardsField;
        
        private bool Controllers_CardsIsLoadedField;
        
        private System.Collections.Generic.List<Controllers_DailyPrograms> Controllers_DailyProgramsField;
        
        private bool Controllers_DailyProgramsIsLoadedField;
        
        private System.Collections.Generic.List<Controllers_EventWeeklyPrograms> Controllers_EventWeeklyProgramsField;
        
        private bool Controllers_EventWeeklyProgramsIsLoadedField;
        
        private System.Collections.Generic.List<Controllers_Holidays> Controllers_HolidaysField;
        
        private bool Controllers_HolidaysIsLoadedField;
        
        private System.Collections.Generic.List<Controllers_InputGroups> Controllers_InputGroupsField;
        
        private bool Controllers_InputGroupsIsLoadedField;
        
        private System.Collections.Generic.List<Controllers_Reflexes> Controllers_ReflexesField;
        
        private bool Controllers_ReflexesIsLoadedField;
        
        private string DescriptionField;
        
        private System.Nullable<System.DateTime> DisconnectTimeField;
        
        private System.Nullable<int> DoIOField;
        
        private string FirmwareVersionField;
        
        private bool FullInitRequiredField;
        
        private string HardwareVersionField;
        
        private int IDField;
        
        private System.Collections.Generic.List<InputGroup> InputGroupsField;
        
        private bool InputGroupsIsLoadedField;
        
        private System.Collections.Generic.List<Input> InputsField;
        
        private bool InputsIsLoadedField;
        
        private bool IsBadgeLengthLimitedField;
        
        private bool IsConnectedField;
        
        private bool IsPoolingField;
        
        private bool IsSharedField;
        
        private System.DateTime LastActivationDataTimeField;
        
        private System.Collections.Generic.List<LiftNetworkReflex> LiftNetworkReflexesField;
        
        private System.Collections.Generic.List<LiftNetworkReflex> LiftNetworkReflexes1Field;
        
        private bool LiftNetworkReflexes1IsLoadedField;
        
        private bool LiftNetworkReflexesIsLoadedField;
        
        private System.Collections.Generic.List<LocalReflex> LocalReflexesField;
        
        private bool LocalReflexesIsLoadedField;
        
        private string NameField;
        
        private Network NetworkField;
        
        private System.Guid NetworkUIDField;
        
        private System.Nullable<int> NumPollingOnOneIoField;
        
        private System.Collections.Generic.List<Output> OutputsField;
        
        private bool OutputsIsLoadedField;
        
        private System.Guid OwnerSiteUIDField;
        
        private System.Nullable<int> PausePollingField;
        
        private int PendingMessagesField;
        
        private System.Nullable<int> PollOrderField;
        
        private System.Nullable<int> PollingPositionField;
        
        private byte PurposeField;
        
        private System.Collections.Generic.List<Reader> ReadersField;
        
        private bool ReadersIsLoadedField;
        
        private System.Collections.Generic.List<string> RelatedUIDsField;
        
        private string ScriptField;
        
        private string SelfNetworkNameField;
        
        private string SelfSiteNameField;
        
        private string SerialNumberField;
        
        private Site SiteField;
        
        private System.Collections.Generic.List<Site> SitesField;
        
        private bool SitesIsLoadedField;
        
        private byte StatusField;
        
        private byte TaskStatusField;
        
        private short TypeField;
        
        private System.Guid UIDField;
        
        private byte UpdateStatusField;
        
        private bool WithSharedSitesField;

        private string WrongDataInfoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ActiveExternal
        {
            get
            {
                return this.ActiveExternalField;
            }
            set
            {
                this.ActiveExternalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short Address
        {
            get
            {
                return this.AddressField;
            }
            set
            {
                this.AddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<AlarmState> AlarmStates
        {
            get
            {
                return this.AlarmStatesField;
            }
            set
            {
                this.AlarmStatesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AlarmStatesIsLoaded
        {
            get
            {
                return this.AlarmStatesIsLoadedField;
            }
            set
            {
                this.AlarmStatesIsLoadedField = value;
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
        public int CardCapacity
        {
            get
            {
                return this.CardCapacityField;
            }
            set
            {
                this.CardCapacityField = value;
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
        public System.Collections.Generic.List<Controllers_AccessWeeklyPrograms> Controllers_AccessWeeklyPrograms
        {
            get
            {
                return this.Controllers_AccessWeeklyProgramsField;
            }
            set
            {
                this.Controllers_AccessWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_AccessWeeklyProgramsIsLoaded
        {
            get
            {
                return this.Controllers_AccessWeeklyProgramsIsLoadedField;
            }
            set
            {
                this.Controllers_AccessWeeklyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Controllers_Cards> Controllers_Cards
        {
            get
            {
                return this.Controllers_CardsField;
            }
            set
            {
                this.Controllers_CardsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_CardsIsLoaded
        {
            get
            {
                return this.Controllers_CardsIsLoadedField;
            }
            set
            {
                this.Controllers_CardsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Controllers_DailyPrograms> Controllers_DailyPrograms
        {
            get
            {
                return this.Controllers_DailyProgramsField;
            }
            set
            {
                this.Controllers_DailyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_DailyProgramsIsLoaded
        {
            get
            {
                return this.Controllers_DailyProgramsIsLoadedField;
            }
            set
            {
                this.Controllers_DailyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Controllers_EventWeeklyPrograms> Controllers_EventWeeklyPrograms
        {
            get
            {
                return this.Controllers_EventWeeklyProgramsField;
            }
            set
            {
                this.Controllers_EventWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_EventWeeklyProgramsIsLoaded
        {
            get
            {
                return this.Controllers_EventWeeklyProgramsIsLoadedField;
            }
            set
            {
                this.Controllers_EventWeeklyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Controllers_Holidays> Controllers_Holidays
        {
            get
            {
                return this.Controllers_HolidaysField;
            }
            set
            {
                this.Controllers_HolidaysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_HolidaysIsLoaded
        {
            get
            {
                return this.Controllers_HolidaysIsLoadedField;
            }
            set
            {
                this.Controllers_HolidaysIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Controllers_InputGroups> Controllers_InputGroups
        {
            get
            {
                return this.Controllers_InputGroupsField;
            }
            set
            {
                this.Controllers_InputGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_InputGroupsIsLoaded
        {
            get
            {
                return this.Controllers_InputGroupsIsLoadedField;
            }
            set
            {
                this.Controllers_InputGroupsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Controllers_Reflexes> Controllers_Reflexes
        {
            get
            {
                return this.Controllers_ReflexesField;
            }
            set
            {
                this.Controllers_ReflexesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_ReflexesIsLoaded
        {
            get
            {
                return this.Controllers_ReflexesIsLoadedField;
            }
            set
            {
                this.Controllers_ReflexesIsLoadedField = value;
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
        public System.Nullable<System.DateTime> DisconnectTime
        {
            get
            {
                return this.DisconnectTimeField;
            }
            set
            {
                this.DisconnectTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DoIO
        {
            get
            {
                return this.DoIOField;
            }
            set
            {
                this.DoIOField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirmwareVersion
        {
            get
            {
                return this.FirmwareVersionField;
            }
            set
            {
                this.FirmwareVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FullInitRequired
        {
            get
            {
                return this.FullInitRequiredField;
            }
            set
            {
                this.FullInitRequiredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HardwareVersion
        {
            get
            {
                return this.HardwareVersionField;
            }
            set
            {
                this.HardwareVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID
        {
            get
            {
                return this.IDField;
            }
            set
            {
                this.IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<InputGroup> InputGroups
        {
            get
            {
                return this.InputGroupsField;
            }
            set
            {
                this.InputGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InputGroupsIsLoaded
        {
            get
            {
                return this.InputGroupsIsLoadedField;
            }
            set
            {
                this.InputGroupsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Input> Inputs
        {
            get
            {
                return this.InputsField;
            }
            set
            {
                this.InputsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InputsIsLoaded
        {
            get
            {
                return this.InputsIsLoadedField;
            }
            set
            {
                this.InputsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsBadgeLengthLimited
        {
            get
            {
                return this.IsBadgeLengthLimitedField;
            }
            set
            {
                this.IsBadgeLengthLimitedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsConnected
        {
            get
            {
                return this.IsConnectedField;
            }
            set
            {
                this.IsConnectedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPooling
        {
            get
            {
                return this.IsPoolingField;
            }
            set
            {
                this.IsPoolingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsShared
        {
            get
            {
                return this.IsSharedField;
            }
            set
            {
                this.IsSharedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastActivationDataTime
        {
            get
            {
                return this.LastActivationDataTimeField;
            }
            set
            {
                this.LastActivationDataTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<LiftNetworkReflex> LiftNetworkReflexes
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
        public System.Collections.Generic.List<LiftNetworkReflex> LiftNetworkReflexes1
        {
            get
            {
                return this.LiftNetworkReflexes1Field;
            }
            set
            {
                this.LiftNetworkReflexes1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LiftNetworkReflexes1IsLoaded
        {
            get
            {
                return this.LiftNetworkReflexes1IsLoadedField;
            }
            set
            {
                this.LiftNetworkReflexes1IsLoadedField = value;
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
        public System.Collections.Generic.List<LocalReflex> LocalReflexes
        {
            get
            {
                return this.LocalReflexesField;
            }
            set
            {
                this.LocalReflexesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LocalReflexesIsLoaded
        {
            get
            {
                return this.LocalReflexesIsLoadedField;
            }
            set
            {
                this.LocalReflexesIsLoadedField = value;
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
        public Network Network
        {
            get
            {
                return this.NetworkField;
            }
            set
            {
                this.NetworkField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid NetworkUID
        {
            get
            {
                return this.NetworkUIDField;
            }
            set
            {
                this.NetworkUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NumPollingOnOneIo
        {
            get
            {
                return this.NumPollingOnOneIoField;
            }
            set
            {
                this.NumPollingOnOneIoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Output> Outputs
        {
            get
            {
                return this.OutputsField;
            }
            set
            {
                this.OutputsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OutputsIsLoaded
        {
            get
            {
                return this.OutputsIsLoadedField;
            }
            set
            {
                this.OutputsIsLoadedField = value;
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
        public System.Nullable<int> PausePolling
        {
            get
            {
                return this.PausePollingField;
            }
            set
            {
                this.PausePollingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PendingMessages
        {
            get
            {
                return this.PendingMessagesField;
            }
            set
            {
                this.PendingMessagesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PollOrder
        {
            get
            {
                return this.PollOrderField;
            }
            set
            {
                this.PollOrderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PollingPosition
        {
            get
            {
                return this.PollingPositionField;
            }
            set
            {
                this.PollingPositionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte Purpose
        {
            get
            {
                return this.PurposeField;
            }
            set
            {
                this.PurposeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Reader> Readers
        {
            get
            {
                return this.ReadersField;
            }
            set
            {
                this.ReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReadersIsLoaded
        {
            get
            {
                return this.ReadersIsLoadedField;
            }
            set
            {
                this.ReadersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<string> RelatedUIDs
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
        public string Script
        {
            get
            {
                return this.ScriptField;
            }
            set
            {
                this.ScriptField = value;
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
        public string SelfSiteName
        {
            get
            {
                return this.SelfSiteNameField;
            }
            set
            {
                this.SelfSiteNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SerialNumber
        {
            get
            {
                return this.SerialNumberField;
            }
            set
            {
                this.SerialNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Site Site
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
        public System.Collections.Generic.List<Site> Sites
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
        public byte Status
        {
            get
            {
                return this.StatusField;
            }
            set
            {
                this.StatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte TaskStatus
        {
            get
            {
                return this.TaskStatusField;
            }
            set
            {
                this.TaskStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short Type
        {
            get
            {
                return this.TypeField;
            }
            set
            {
                this.TypeField = value;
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
        public byte UpdateStatus
        {
            get
            {
                return this.UpdateStatusField;
            }
            set
            {
                this.UpdateStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WithSharedSites
        {
            get
            {
                return this.WithSharedSitesField;
            }
            set
            {
                this.WithSharedSitesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WrongDataInfo
        {
            get
            {
                return this.WrongDataInfoField;
            }
            set
            {
                this.WrongDataInfoField = value;
            }
        }
    }
}
