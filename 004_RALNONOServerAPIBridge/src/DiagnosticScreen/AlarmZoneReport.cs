namespace RALNONO.Server.API.Bridge.DiagnosticScreen {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlarmZoneReport", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class AlarmZoneReport : object {
        private RALNONO.Server.API.Bridge.DiagnosticScreen.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.ReportCard ReportCardField;
        
        private System.Guid ReportCardUIDField;
        
        private System.Guid ZoneReportUIDField;
        
        private byte UpdateStatusField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.Zone ZoneField;
        
        private System.Guid ZoneUIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.ReportCard ReportCard {
            get {
                return this.ReportCardField;
            }
            set {
                this.ReportCardField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ReportCardUID {
            get {
                return this.ReportCardUIDField;
            }
            set {
                this.ReportCardUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ZoneReportUID {
            get {
                return this.ZoneReportUIDField;
            }
            set {
                this.ZoneReportUIDField = value;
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
        public RALNONO.Server.API.Bridge.DiagnosticScreen.Zone Zone {
            get {
                return this.ZoneField;
            }
            set {
                this.ZoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ZoneUID {
            get {
                return this.ZoneUIDField;
            }
            set {
                this.ZoneUIDField = value;
            }
        }
    }
}
