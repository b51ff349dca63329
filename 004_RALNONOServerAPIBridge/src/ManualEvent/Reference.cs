namespace RALNONO.Server.API.Bridge.ManualEvent {
    using System.Runtime.Serialization;
    using System;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ManualEvent", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities.DTO")]
    public partial class ManualEvent : object {
        
        private string ApiKeyField;
        
        private string DescriptionField;
        
        private string NameField;
        
        private System.Guid UIDField;
        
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
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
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
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceResponse", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Services")]
    public partial class ServiceResponse : object {
        
        private int AffectedEntityNumberField;
        
        private string CaptionFormatStringField;
        
        private string[] CaptionParametersField;
        
        private ErrorData[] ErrorMessagesField;
        
        private bool ErrorOccurredField;
        
        private ServiceResponseErrorType ErrorTypeField;
        
        private System.Guid[] FailedUidListField;
        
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
        public string[] CaptionParameters {
            get {
                return this.CaptionParametersField;
            }
            set {
                this.CaptionParametersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ErrorData[] ErrorMessages {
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
        public System.Guid[] FailedUidList {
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorData", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Services")]
    public partial class ErrorData : object {
        
        private string[] ErrorParamsField;
        
        private ErrorType ErrorTypeField;
        
        private string MessageField;
        
        private bool ParametersAreTranslatableField;
        
        private string SenderTypeField;
        
        private System.Guid SenderUidField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] ErrorParams {
            get {
                return this.ErrorParamsField;
            }
            set {
                this.ErrorParamsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ErrorType ErrorType {
            get {
                return this.ErrorTypeField;
            }
            set {
                this.ErrorTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ParametersAreTranslatable {
            get {
                return this.ParametersAreTranslatableField;
            }
            set {
                this.ParametersAreTranslatableField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SenderType {
            get {
                return this.SenderTypeField;
            }
            set {
                this.SenderTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid SenderUid {
            get {
                return this.SenderUidField;
            }
            set {
                this.SenderUidField = value;
            }
        }
    }
}
