namespace RALNONO.Server.API.Bridge.Site {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Network", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TCPNetwork))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ComNetwork))]
    public partial class Network : object {
        private System.Nullable<int> ActiveField;
        
        private System.Nullable<int> AlarmBusField;
        
        private string ApiKeyField;
        
        private int BaudrateField;
        
        private System.Nullable<int> Bus2IDField;
        
        private System.Nullable<int> BusNumberField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private byte ConnectionStateField;
        
        private Controller[] ControllersField;
        
        private bool ControllersIsLoadedField;
        
        private string DescriptionField;
        
        private int GalaxyControllerInputNumberField;
        
        private int IDField;
        
        private bool IsDynamicMemoryLoactionField;
        
        private bool IsGalaxyField;
        
        private bool IsPollingField;
        
        private bool IsSharedField;
        
        private string NameField;
        
        private NetwokAgent NetwokAgentField;
        
        private System.Nullable<System.Guid> NetworkAgentUIDField;
        
        private System.Nullable<int> NetworkReflexField;
        
        private System.Guid OwnerSiteUIDField;
        
        private System.Nullable<int> PollOrderField;
        
        private System.Nullable<int> RedundantField;
        
        private string[] RelatedUIDsField;
        
        private Site SiteField;
        
        private Site Site1Field;
        
        private System.Nullable<System.Guid> SiteUIDField;
        
        private Site[] SitesField;
        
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
        public ObjectChangeTracker ChangeTracker {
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
        public Controller[] Controllers {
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
        public NetwokAgent NetwokAgent {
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
        public Site Site {
            get {
                return this.SiteField;
            }
            set {
                this.SiteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Site Site1 {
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
        public Site[] Sites {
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
}
