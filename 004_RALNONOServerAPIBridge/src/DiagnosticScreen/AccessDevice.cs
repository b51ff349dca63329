namespace RALNONO.Server.API.Bridge.DiagnosticScreen {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccessDevice", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RALNONO.Server.API.Bridge.DiagnosticScreen.Input))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RALNONO.Server.API.Bridge.DiagnosticScreen.Reader))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RALNONO.Server.API.Bridge.DiagnosticScreen.ExtendedReaderInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RALNONO.Server.API.Bridge.DiagnosticScreen.Output))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RALNONO.Server.API.Bridge.DiagnosticScreen.ExtendedInputInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RALNONO.Server.API.Bridge.DiagnosticScreen.ExtendedOutputInfo))]
    public partial class AccessDevice : object {
        private byte AntipassbackField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.ObjectChangeTracker ChangeTrackerField;
        
        private short ControllerTypeNumberField;
        
        private System.Guid ControllerUIDField;
        
        private string DescriptionField;
        
        private string MacAdressField;
        
        private int NumberField;
        
        private byte OmittedField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.SecurityGroup SecurityGroup1Field;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.SecurityGroup SecurityGroupField;
        
        private string SelfControllerNameField;
        
        private string SelfEquipmemntNameField;
        
        private string SelfNetworkNameField;
        
        private string SelfSiteNameField;
        
        private System.Guid UIDField;
        
        private byte UnlockElectricTimeField;
        
        private byte UnlockManualTimeField;
        
        private byte UnlockTimeModeField;
        
        private byte UpdateStatusField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte Antipassback {
            get {
                return this.AntipassbackField;
            }
            set {
                this.AntipassbackField = value;
            }
        }
        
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
        public short ControllerTypeNumber {
            get {
                return this.ControllerTypeNumberField;
            }
            set {
                this.ControllerTypeNumberField = value;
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
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MacAdress {
            get {
                return this.MacAdressField;
            }
            set {
                this.MacAdressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Number {
            get {
                return this.NumberField;
            }
            set {
                this.NumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte Omitted {
            get {
                return this.OmittedField;
            }
            set {
                this.OmittedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.SecurityGroup SecurityGroup1 {
            get {
                return this.SecurityGroup1Field;
            }
            set {
                this.SecurityGroup1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.SecurityGroup SecurityGroup {
            get {
                return this.SecurityGroupField;
            }
            set {
                this.SecurityGroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfControllerName {
            get {
                return this.SelfControllerNameField;
            }
            set {
                this.SelfControllerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfEquipmemntName {
            get {
                return this.SelfEquipmemntNameField;
            }
            set {
                this.SelfEquipmemntNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfNetworkName {
            get {
                return this.SelfNetworkNameField;
            }
            set {
                this.SelfNetworkNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfSiteName {
            get {
                return this.SelfSiteNameField;
            }
            set {
                this.SelfSiteNameField = value;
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
        public byte UnlockElectricTime {
            get {
                return this.UnlockElectricTimeField;
            }
            set {
                this.UnlockElectricTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte UnlockManualTime {
            get {
                return this.UnlockManualTimeField;
            }
            set {
                this.UnlockManualTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte UnlockTimeMode {
            get {
                return this.UnlockTimeModeField;
            }
            set {
                this.UnlockTimeModeField = value;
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
