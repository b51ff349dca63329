namespace RALNONO.Server.API.Bridge.AlarmZone {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Site", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities",
        IsReference=true)]
    public class Site {
        private int BaudrateField;
        private RALNONO.Server.API.Bridge.AlarmZone.ObjectChangeTracker ChangeTrackerField;
        private string DescriptionField;
        private string FirstWorkDayInWeekField;
        private bool HasSpecialDaysField;
        private bool IsPollingField;
        private string NameField;
        private RALNONO.Server.API.Bridge.AlarmZone.Network[] NetworksField;
        private bool NetworksIsLoadedField;
        private System.Guid UIDField;
        private byte UpdateStatusField;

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
        public RALNONO.Server.API.Bridge.AlarmZone.ObjectChangeTracker ChangeTracker {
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
        public string FirstWorkDayInWeek {
            get {
                return this.FirstWorkDayInWeekField;
            }
            set {
                this.FirstWorkDayInWeekField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasSpecialDays {
            get {
                return this.HasSpecialDaysField;
            }
            set {
                this.HasSpecialDaysField = value;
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
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.AlarmZone.Network[] Networks {
            get {
                return this.NetworksField;
            }
            set {
                this.NetworksField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NetworksIsLoaded {
            get {
                return this.NetworksIsLoadedField;
            }
            set {
                this.NetworksIsLoadedField = value;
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
    }
}
