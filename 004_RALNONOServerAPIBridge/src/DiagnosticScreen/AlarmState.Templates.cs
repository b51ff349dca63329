namespace RALNONO.Server.API.Bridge.DiagnosticScreen {
    using System.Runtime.Serialization;
    
    
    public partial class AlarmState : object {
        private RALNONO.Server.API.Bridge.DiagnosticScreen.AlarmTemplate[] AlarmTemplatesField;
        
        private bool AlarmTemplatesIsLoadedField;
        
        private byte UpdateStatusField;
        
        /// <summary>
        /// The wire name comes from the property name, so renaming it breaks matching with the
        /// service's AlarmState.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.AlarmTemplate[] AlarmTemplates {
            get {
                return this.AlarmTemplatesField;
            }
            set {
                this.AlarmTemplatesField = value;
            }
        }
        
        /// <summary>
        /// Travels as its own member; nothing here keeps it in step with AlarmTemplates.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AlarmTemplatesIsLoaded {
            get {
                return this.AlarmTemplatesIsLoadedField;
            }
            set {
                this.AlarmTemplatesIsLoadedField = value;
            }
        }
        
        /// <summary>
        /// A byte, so values run from 0 to 255.
        /// </summary>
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
