namespace RALNONO.Server.API.Bridge.Site {
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LocalReflex", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class LocalReflex {
        
        private System.Nullable<byte> ActionTypeField;
        
        private System.Nullable<int> ActivationDelayField;
        
        private RALNONO.Server.API.Bridge.Site.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.Site.Controller ControllerField;
        
        private System.Guid ControllerUIDField;
        
        private RALNONO.Server.API.Bridge.Site.Controllers_Reflexes[] Controllers_ReflexesField;
        
        private bool Controllers_ReflexesIsLoadedField;
        
        private string DescriptionField;
        
        private RALNONO.Server.API.Bridge.Site.Input InputField;
        
        private System.Nullable<byte> InputStatusTypeField;
        
        private System.Guid InputUIDField;
        
        private bool IsActionTypeToggleField;
        
        private bool IsInputWPUsedField;
        
        private RALNONO.Server.API.Bridge.Site.LocalReflexes_Outputs[] LocalReflexes_OutputsField;
        
        private bool LocalReflexes_OutputsIsLoadedField;
        
        private string NameField;
        
        private System.Guid UIDField;
        
        private byte UpdateStatusField;
        
        private RALNONO.Server.API.Bridge.Site.WeeklyProgram WeeklyProgramField;
        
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
        public RALNONO.Server.API.Bridge.Site.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.Controller Controller {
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
        public RALNONO.Server.API.Bridge.Site.Controllers_Reflexes[] Controllers_Reflexes {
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
        public RALNONO.Server.API.Bridge.Site.Input Input {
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
        public RALNONO.Server.API.Bridge.Site.LocalReflexes_Outputs[] LocalReflexes_Outputs {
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
        public RALNONO.Server.API.Bridge.Site.WeeklyProgram WeeklyProgram {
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
}
