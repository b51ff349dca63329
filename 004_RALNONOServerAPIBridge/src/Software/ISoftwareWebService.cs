namespace RALNONO.Server.API.Bridge.Software {
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Collections.Generic;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="RALNONO.Server.API.Bridge.Software.ISoftwareWebService")]
    public interface ISoftwareWebService
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISoftwareWebService/GetWorkstations", ReplyAction="http://tempuri.org/ISoftwareWebService/GetWorkstationsResponse")]
        System.Threading.Tasks.Task<string[]> GetWorkstationsAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISoftwareWebService/ExecuteGuiOperation", ReplyAction="http://tempuri.org/ISoftwareWebService/ExecuteGuiOperationResponse")]
        System.Threading.Tasks.Task<ServiceResponse> ExecuteGuiOperationAsync(GuiOperationType operationsType, string[] workstations, GuiOperationData operationData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISoftwareWebService/GetAllAvailableSoundsCodes", ReplyAction="http://tempuri.org/ISoftwareWebService/GetAllAvailableSoundsCodesResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, byte>> GetAllAvailableSoundsCodesAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISoftwareWebService/AddGeneralEvent", ReplyAction="http://tempuri.org/ISoftwareWebService/AddGeneralEventResponse")]
        System.Threading.Tasks.Task<ServiceResponse> AddGeneralEventAsync(string logData, int eventType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISoftwareWebService/GetOptionsValues", ReplyAction="http://tempuri.org/ISoftwareWebService/GetOptionsValuesResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, object>> GetOptionsValuesAsync(string[] keys);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PeriodType", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes.Software" +
        "")]
    public enum PeriodType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Seconds = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Minutes = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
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
}
