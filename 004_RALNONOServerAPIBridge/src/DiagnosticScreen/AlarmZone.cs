namespace RALNONO.Server.API.Bridge.DiagnosticScreen {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlarmZone", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RALNONO.Server.API.Bridge.DiagnosticScreen.Zone))]
    public partial class AlarmZone : object {
        private bool AlarmIndicationField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.ObjectChangeTracker ChangeTrackerField;
        
        private bool InputResetField;
        
        private bool IsOnDXCommandField;
        
        private bool IsOutDoorField;
        
        private int NumberField;
        
        private System.Guid UIDField;
        
        private byte UpdateStatusField;
        
        private byte ZoneStatesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AlarmIndication {
            get {
                return this.AlarmIndicationField;
            }
            set {
                this.AlarmIndicationField = value;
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
        public bool InputReset {
            get {
                return this.InputResetField;
            }
            set {
                this.InputResetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsOnDXCommand {
            get {
                return this.IsOnDXCommandField;
            }
            set {
                this.IsOnDXCommandField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsOutDoor {
            get {
                return this.IsOutDoorField;
            }
            set {
                this.IsOutDoorField = value;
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
        public byte ZoneStates {
            get {
                return this.ZoneStatesField;
            }
            set {
                this.ZoneStatesField = value;
            }
        }
    }
}
