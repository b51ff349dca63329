namespace RALNONO.Server.API.Bridge.Inputs {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LocalReflex", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class LocalReflex {
        
        private System.Nullable<byte> ActionTypeField;
        
        private System.Nullable<int> ActivationDelayField;
        
        private string ApiKeyField;
        
        private RALNONO.Server.API.Bridge.Inputs.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.Inputs.Controller ControllerField;
        
        private System.Guid ControllerUIDField;
        
        private RALNONO.Server.API.Bridge.Inputs.Controllers_Reflexes[] Controllers_ReflexesField;
        
        private bool Controllers_ReflexesIsLoadedField;
        
        private string DescriptionField;
        
        private RALNONO.Server.API.Bridge.Inputs.Input InputField;
        
        private System.Nullable<byte> InputStatusTypeField;
        
        private System.Guid InputUIDField;
        
        private bool IsActionTypeToggleField;
        
        private bool IsInputWPUsedField;
        
        private RALNONO.Server.API.Bridge.Inputs.LocalReflexes_Outputs[] LocalReflexes_OutputsField;
        
        private bool LocalReflexes_OutputsIsLoadedField;
        
        private string NameField;
        
        private System.Guid UIDField;
        
        private byte UpdateStatusField;
        
        private RALNONO.Server.API.Bridge.Inputs.WeeklyProgram WeeklyProgramField;
        
        private System.Nullable<System.Guid> WeeklyProgramUIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> ActionType {
            get {
                return this.ActionTypeField;
            }
            set {
                this.ActionTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ActivationDelay {
            get {
                return this.ActivationDelayField;
            }
            set {
                this.ActivationDelayField = value;
            }
        }
        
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
        public RALNONO.Server.API.Bridge.Inputs.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Inputs.Controller Controller {
            get {
                return this.ControllerField;
            }
            set {
                this.ControllerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ControllerUID {
            get {
                return this.ControllerUIDField;
            }
            set {
                this.ControllerUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Inputs.Controllers_Reflexes[] Controllers_Reflexes {
            get {
                return this.Controllers_ReflexesField;
            }
            set {
                this.Controllers_ReflexesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_ReflexesIsLoaded {
            get {
                return this.Controllers_ReflexesIsLoadedField;
            }
            set {
                this.Controllers_ReflexesIsLoadedField = value;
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
        public RALNONO.Server.API.Bridge.Inputs.Input Input {
            get {
                return this.InputField;
            }
            set {
                this.InputField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> InputStatusType {
            get {
                return this.InputStatusTypeField;
            }
            set {
                this.InputStatusTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid InputUID {
            get {
                return this.InputUIDField;
            }
            set {
                this.InputUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActionTypeToggle {
            get {
                return this.IsActionTypeToggleField;
            }
            set {
                this.IsActionTypeToggleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsInputWPUsed {
            get {
                return this.IsInputWPUsedField;
            }
            set {
                this.IsInputWPUsedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Inputs.LocalReflexes_Outputs[] LocalReflexes_Outputs {
            get {
                return this.LocalReflexes_OutputsField;
            }
            set {
                this.LocalReflexes_OutputsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LocalReflexes_OutputsIsLoaded {
            get {
                return this.LocalReflexes_OutputsIsLoadedField;
            }
            set {
                this.LocalReflexes_OutputsIsLoadedField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte UpdateStatus {
            get {
                return this.UpdateStatusField;
            }
            set {
                this.UpdateStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Inputs.WeeklyProgram WeeklyProgram {
            get {
                return this.WeeklyProgramField;
            }
            set {
                this.WeeklyProgramField = value;
            }
        }
        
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

	[System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ExtendedPropertiesDictionary", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", ItemName="ExtendedProperties", KeyName="Name", ValueName="ExtendedProperty")]
    public class ExtendedPropertiesDictionary : System.Collections.Generic.Dictionary<string, object> {
    }

	[System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ObjectsAddedToCollectionProperties", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", ItemName="AddedObjectsForProperty", KeyName="CollectionPropertyName", ValueName="AddedObjects")]
    public class ObjectsAddedToCollectionProperties : System.Collections.Generic.Dictionary<string, RALNONO.Server.API.Bridge.Inputs.ObjectList> {
    }

	[System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ObjectsRemovedFromCollectionProperties", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", ItemName="DeletedObjectsForProperty", KeyName="CollectionPropertyName", ValueName="DeletedObjects")]
    public class ObjectsRemovedFromCollectionProperties : System.Collections.Generic.Dictionary<string, RALNONO.Server.API.Bridge.Inputs.ObjectList> {
    }

	[System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="OriginalValuesDictionary", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", ItemName="OriginalValues", KeyName="Name", ValueName="OriginalValue")]
    public class OriginalValuesDictionary : System.Collections.Generic.Dictionary<string, object> {
    }

	[System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ObjectList", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", ItemName="ObjectValue")]
    public class ObjectList : System.Collections.Generic.List<object> {
    }

	[System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Network", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RALNONO.Server.API.Bridge.Inputs.TCPNetwork))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RALNONO.Server.API.Bridge.Inputs.ComNetwork))]
    public partial class Network {
        
        private System.Nullable<int> ActiveField;
        
        private System.Nullable<int> AlarmBusField;
        
        private string ApiKeyField;
        
        private int BaudrateField;
        
        private System.Nullable<int> Bus2IDField;
        
        private System.Nullable<int> BusNumberField;
        
        private RALNONO.Server.API.Bridge.Inputs.ObjectChangeTracker ChangeTrackerField;
        
        private byte ConnectionStateField;
        
        private RALNONO.Server.API.Bridge.Inputs.Controller[] ControllersField;
        
        private bool ControllersIsLoadedField;
        
        private string DescriptionField;
        
        private int GalaxyControllerInputNumberField;
        
        private int IDField;
        
        private bool IsDynamicMemoryLoactionField;
        
        private bool IsGalaxyField;
        
        private bool IsPollingField;
        
        private bool IsSharedField;
        
        private string NameField;
        
        private RALNONO.Server.API.Bridge.Inputs.NetwokAgent NetwokAgentField;
        
        private System.Nullable<System.Guid> NetworkAgentUIDField;
        
        private System.Nullable<int> NetworkReflexField;
        
        private System.Guid OwnerSiteUIDField;
        
        private System.Nullable<int> PollOrderField;
        
        private System.Nullable<int> RedundantField;
        
        private string[] RelatedUIDsField;
        
        private RALNONO.Server.API.Bridge.Inputs.Site SiteField;
        
        private RALNONO.Server.API.Bridge.Inputs.Site Site1Field;
        
        private System.Nullable<System.Guid> SiteUIDField;
        
        private RALNONO.Server.API.Bridge.Inputs.Site[] SitesField;
        
        private bool SitesIsLoadedField;
        
        private int TimeoutDelayField;
        
        private int TimeoutPollingField;
        
        private short TypeField;
        
        private System.Guid UIDField;
        
        private byte UpdateStatusField;
        
        private int WaitingDelayField;
        
        private bool WithSharedSitesField;
        
        private System.Nullable<int> comToTcpTypeField;
        
        private System.Nullable<int> commOpenConnTimeoutField;
        
        private System.Nullable<int> commShortTimeOutField;
        
        private System.Nullable<int> doCleanBuffBeforeWritingField;
        
        private System.Nullable<int> doPollingField;
        
        private System.Nullable<int> doSendCommandField;
        
        private System.Nullable<int> pollCountBeforeSendCommandField;
        
        private System.Nullable<int> sendCommandCountBeforePollField;
        
        private System.Nullable<int> sendCommandIntervalField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Active {
            get {
                return this.ActiveField;
            }
            set {
                this.ActiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> AlarmBus {
            get {
                return this.AlarmBusField;
            }
            set {
                this.AlarmBusField = value;
            }
        }
        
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
        public int Baudrate {
            get {
                return this.BaudrateField;
            }
            set {
                this.BaudrateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Bus2ID {
            get {
                return this.Bus2IDField;
            }
            set {
                this.Bus2IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> BusNumber {
            get {
                return this.BusNumberField;
            }
            set {
                this.BusNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Inputs.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ConnectionState {
            get {
                return this.ConnectionStateField;
            }
            set {
                this.ConnectionStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Inputs.Controller[] Controllers {
            get {
                return this.ControllersField;
            }
            set {
                this.ControllersField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ControllersIsLoaded {
            get {
                return this.ControllersIsLoadedField;
            }
            set {
                this.ControllersIsLoadedField = value;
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
        public int GalaxyControllerInputNumber {
            get {
                return this.GalaxyControllerInputNumberField;
            }
            set {
                this.GalaxyControllerInputNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDynamicMemoryLoaction {
            get {
                return this.IsDynamicMemoryLoactionField;
            }
            set {
                this.IsDynamicMemoryLoactionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsGalaxy {
            get {
                return this.IsGalaxyField;
            }
            set {
                this.IsGalaxyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPolling {
            get {
                return this.IsPollingField;
            }
            set {
                this.IsPollingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsShared {
            get {
                return this.IsSharedField;
            }
            set {
                this.IsSharedField = value;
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
        public RALNONO.Server.API.Bridge.Inputs.NetwokAgent NetwokAgent {
            get {
                return this.NetwokAgentField;
            }
            set {
                this.NetwokAgentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> NetworkAgentUID {
            get {
                return this.NetworkAgentUIDField;
            }
            set {
                this.NetworkAgentUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NetworkReflex {
            get {
                return this.NetworkReflexField;
            }
            set {
                this.NetworkReflexField = value;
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
        public System.Nullable<int> PollOrder {
            get {
                return this.PollOrderField;
            }
            set {
                this.PollOrderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Redundant {
            get {
                return this.RedundantField;
            }
            set {
                this.RedundantField = value;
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
        public RALNONO.Server.API.Bridge.Inputs.Site Site {
            get {
                return this.SiteField;
            }
            set {
                this.SiteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Inputs.Site Site1 {
            get {
                return this.Site1Field;
            }
            set {
                this.Site1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> SiteUID {
            get {
                return this.SiteUIDField;
            }
            set {
                this.SiteUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Inputs.Site[] Sites {
            get {
                return this.SitesField;
            }
            set {
                this.SitesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SitesIsLoaded {
            get {
                return this.SitesIsLoadedField;
            }
            set {
                this.SitesIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TimeoutDelay {
            get {
                return this.TimeoutDelayField;
            }
            set {
                this.TimeoutDelayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TimeoutPolling {
            get {
                return this.TimeoutPollingField;
            }
            set {
                this.TimeoutPollingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte UpdateStatus {
            get {
                return this.UpdateStatusField;
            }
            set {
                this.UpdateStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WaitingDelay {
            get {
                return this.WaitingDelayField;
            }
            set {
                this.WaitingDelayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WithSharedSites {
            get {
                return this.WithSharedSitesField;
            }
            set {
                this.WithSharedSitesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> comToTcpType {
            get {
                return this.comToTcpTypeField;
            }
            set {
                this.comToTcpTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> commOpenConnTimeout {
            get {
                return this.commOpenConnTimeoutField;
            }
            set {
                this.commOpenConnTimeoutField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> commShortTimeOut {
            get {
                return this.commShortTimeOutField;
            }
            set {
                this.commShortTimeOutField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> doCleanBuffBeforeWriting {
            get {
                return this.doCleanBuffBeforeWritingField;
            }
            set {
                this.doCleanBuffBeforeWritingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> doPolling {
            get {
                return this.doPollingField;
            }
            set {
                this.doPollingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> doSendCommand {
            get {
                return this.doSendCommandField;
            }
            set {
                this.doSendCommandField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> pollCountBeforeSendCommand {
            get {
                return this.pollCountBeforeSendCommandField;
            }
            set {
                this.pollCountBeforeSendCommandField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> sendCommandCountBeforePoll {
            get {
                return this.sendCommandCountBeforePollField;
            }
            set {
                this.sendCommandCountBeforePollField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> sendCommandInterval {
            get {
                return this.sendCommandIntervalField;
            }
            set {
                this.sendCommandIntervalField = value;
            }
        }
    }

	[System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Controllers_AccessWeeklyPrograms", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Controllers_AccessWeeklyPrograms {
        
        private RALNONO.Server.API.Bridge.Inputs.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.Inputs.Controller ControllerField;
        
        private System.Guid ControllerUIDField;
        
        private bool IsDeployedField;
        
        private short MemoryLoacationField;
        
        private RALNONO.Server.API.Bridge.Inputs.WeeklyProgram WeeklyProgramField;
        
        private System.Guid WeeklyProgramUIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Inputs.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Inputs.Controller Controller {
            get {
                return this.ControllerField;
            }
            set {
                this.ControllerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ControllerUID {
            get {
                return this.ControllerUIDField;
            }
            set {
                this.ControllerUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeployed {
            get {
                return this.IsDeployedField;
            }
            set {
                this.IsDeployedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short MemoryLoacation {
            get {
                return this.MemoryLoacationField;
            }
            set {
                this.MemoryLoacationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Inputs.WeeklyProgram WeeklyProgram {
            get {
                return this.WeeklyProgramField;
            }
            set {
                this.WeeklyProgramField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid WeeklyProgramUID {
            get {
                return this.WeeklyProgramUIDField;
            }
            set {
                this.WeeklyProgramUIDField = value;
            }
        }
    }

	[System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Controllers_Cards", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Controllers_Cards {
        
        private RALNONO.Server.API.Bridge.Inputs.Card CardField;
        
        private System.Guid CardUIDField;
        
        private RALNONO.Server.API.Bridge.Inputs.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.Inputs.Controller ControllerField;
        
        private System.Guid ControllerUIDField;
        
        private bool IsDeployedField;
        
        private int MemoryLocationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Inputs.Card Card {
            get {
                return this.CardField;
            }
            set {
                this.CardField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid CardUID {
            get {
                return this.CardUIDField;
            }
            set {
                this.CardUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Inputs.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Inputs.Controller Controller {
            get {
                return this.ControllerField;
            }
            set {
                this.ControllerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ControllerUID {
            get {
                return this.ControllerUIDField;
            }
            set {
                this.ControllerUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeployed {
            get {
                return this.IsDeployedField;
            }
            set {
                this.IsDeployedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MemoryLocation {
            get {
                return this.MemoryLocationField;
            }
            set {
                this.MemoryLocationField = value;
            }
        }
    }

	[System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Controllers_DailyPrograms", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Controllers_DailyPrograms {
        
        private RALNONO.Server.API.Bridge.Inputs.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.Inputs.Controller ControllerField;
        
        private System.Guid ControllerUIDField;
        
        private RALNONO.Server.API.Bridge.Inputs.DailyProgram DailyProgramField;
        
        private System.Guid DailyProgramUIDField;
        
        private bool IsDepoloyedField;
        
        private short MemoryLocationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Inputs.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Inputs.Controller Controller {
            get {
                return this.ControllerField;
            }
            set {
                this.ControllerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ControllerUID {
            get {
                return this.ControllerUIDField;
            }
            set {
                this.ControllerUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Inputs.DailyProgram DailyProgram {
            get {
                return this.DailyProgramField;
            }
            set {
                this.DailyProgramField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid DailyProgramUID {
            get {
                return this.DailyProgramUIDField;
            }
            set {
                this.DailyProgramUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDepoloyed {
            get {
                return this.IsDepoloyedField;
            }
            set {
                this.IsDepoloyedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short MemoryLocation {
            get {
                return this.MemoryLocationField;
            }
            set {
                this.MemoryLocationField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Controllers_EventWeeklyPrograms", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Controllers_EventWeeklyPrograms {
        
        private RALNONO.Server.API.Bridge.Inputs.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.Inputs.Controller ControllerField;
        
        private System.Guid ControllerUIDField;
        
        private bool IsDeployedField;
        
        private short MemoryLoacationField;
        
        private RALNONO.Server.API.Bridge.Inputs.WeeklyProgram WeeklyProgramField;
        
        private System.Guid WeeklyProgramUIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Inputs.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Inputs.Controller Controller {
            get {
                return this.ControllerField;
            }
            set {
                this.ControllerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ControllerUID {
            get {
                return this.ControllerUIDField;
            }
            set {
                this.ControllerUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeployed {
            get {
                return this.IsDeployedField;
            }
            set {
                this.IsDeployedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short MemoryLoacation {
            get {
                return this.MemoryLoacationField;
            }
            set {
                this.MemoryLoacationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Inputs.WeeklyProgram WeeklyProgram {
            get {
                return this.WeeklyProgramField;
            }
            set {
                this.WeeklyProgramField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid WeeklyProgramUID {
            get {
                return this.WeeklyProgramUIDField;
            }
            set {
                this.WeeklyProgramUIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Controllers_Holidays", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Controllers_Holidays {
        
        private RALNONO.Server.API.Bridge.Inputs.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.Inputs.Controller ControllerField;
        
        private System.Guid ControllerUIDField;
        
        private RALNONO.Server.API.Bridge.Inputs.Holiday HolidayField;
        
        private System.DateTime HolidayDateField;
        
        private byte HolidayTypeField;
        
        private bool IsDeployedField;
        
        private short MemoryLocationField;
        
        private System.Guid holidayUIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Inputs.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Inputs.Controller Controller {
            get {
                return this.ControllerField;
            }
            set {
                this.ControllerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ControllerUID {
            get {
                return this.ControllerUIDField;
            }
            set {
                this.ControllerUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Inputs.Holiday Holiday {
            get {
                return this.HolidayField;
            }
            set {
                this.HolidayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime HolidayDate {
            get {
                return this.HolidayDateField;
            }
            set {
                this.HolidayDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte HolidayType {
            get {
                return this.HolidayTypeField;
            }
            set {
                this.HolidayTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeployed {
            get {
                return this.IsDeployedField;
            }
            set {
                this.IsDeployedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short MemoryLocation {
            get {
                return this.MemoryLocationField;
            }
            set {
                this.MemoryLocationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid holidayUID {
            get {
                return this.holidayUIDField;
            }
            set {
                this.holidayUIDField = value;
            }
        }
    }
}
