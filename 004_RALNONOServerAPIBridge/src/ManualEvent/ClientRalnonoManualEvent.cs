namespace RALNONO.Server.API.Bridge.ManualEvent {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorType", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Services")]
    public enum ErrorType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Info = 1,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceResponseErrorType", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums")]
    public enum ServiceResponseErrorType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBError = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DependenceError = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MultiErrors = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        IllegalParameterError = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        EmptyQuery = 5,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoConnectionToServer = 6,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExceptionDetected = 7,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="RALNONO.Server.API.Bridge.ManualEvent.IManualEventWebService")]
    public interface IManualEventWebService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManualEventWebService/GetManualEvents", ReplyAction="http://tempuri.org/IManualEventWebService/GetManualEventsResponse")]
        System.Threading.Tasks.Task<ManualEvent[]> GetManualEventsAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManualEventWebService/GetManualEvent", ReplyAction="http://tempuri.org/IManualEventWebService/GetManualEventResponse")]
        System.Threading.Tasks.Task<ManualEvent> GetManualEventAsync(System.Guid uid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManualEventWebService/DeleteManualEvents", ReplyAction="http://tempuri.org/IManualEventWebService/DeleteManualEventsResponse")]
        System.Threading.Tasks.Task DeleteManualEventsAsync(System.Guid[] uids);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManualEventWebService/InsertManualEvents", ReplyAction="http://tempuri.org/IManualEventWebService/InsertManualEventsResponse")]
        System.Threading.Tasks.Task<ServiceResponse> InsertManualEventsAsync(ManualEvent[] entities);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManualEventWebService/UpdateManualEvents", ReplyAction="http://tempuri.org/IManualEventWebService/UpdateManualEventsResponse")]
        System.Threading.Tasks.Task<ServiceResponse> UpdateManualEventsAsync(ManualEvent[] entities);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManualEventWebService/FireManualEvent", ReplyAction="http://tempuri.org/IManualEventWebService/FireManualEventResponse")]
        System.Threading.Tasks.Task FireManualEventAsync(System.Guid UID);
    }
}
