namespace RALNONO.Server.API.Bridge.Cardholders {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceResponse", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Services")]
    public class ServiceResponse {
        
        private int AffectedEntityNumberField;
        
        private string CaptionFormatStringField;
        
        private System.Collections.Generic.List<string> CaptionParametersField;
        
        private System.Collections.Generic.List<ErrorData> ErrorMessagesField;
        
        private bool ErrorOccurredField;
        
        private ServiceResponseErrorType ErrorTypeField;
        
        private System.Collections.Generic.List<System.Guid> FailedUidListField;
        
        private string SendWorkstationNameField;
        
        private string SenderUserNameField;
        
        private System.Guid SenderUserUIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AffectedEntityNumber {
            get {
                return this.AffectedEntityNumberField;
            }
            set {
                this.AffectedEntityNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CaptionFormatString {
            get {
                return this.CaptionFormatStringField;
            }
            set {
                this.CaptionFormatStringField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<string> CaptionParameters {
            get {
                return this.CaptionParametersField;
            }
            set {
                this.CaptionParametersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<ErrorData> ErrorMessages {
            get {
                return this.ErrorMessagesField;
            }
            set {
                this.ErrorMessagesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ErrorOccurred {
            get {
                return this.ErrorOccurredField;
            }
            set {
                this.ErrorOccurredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ServiceResponseErrorType ErrorType {
            get {
                return this.ErrorTypeField;
            }
            set {
                this.ErrorTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<System.Guid> FailedUidList {
            get {
                return this.FailedUidListField;
            }
            set {
                this.FailedUidListField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SendWorkstationName {
            get {
                return this.SendWorkstationNameField;
            }
            set {
                this.SendWorkstationNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SenderUserName {
            get {
                return this.SenderUserNameField;
            }
            set {
                this.SenderUserNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid SenderUserUID {
            get {
                return this.SenderUserUIDField;
            }
            set {
                this.SenderUserUIDField = value;
            }
        }
    }
}
