namespace RALNONO.Server.API.Bridge.CustomizedField {
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Threading.Tasks;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [ServiceContractAttribute(ConfigurationName="RALNONO.Server.API.Bridge.CustomizedField.ICustomizedFieldWebService")]
    public interface ICustomizedFieldWebService
    {
        
        [OperationContractAttribute(Action="http://tempuri.org/ICustomizedFieldWebService/InsertCustomizedFields", ReplyAction="http://tempuri.org/ICustomizedFieldWebService/InsertCustomizedFieldsResponse")]
        System.Threading.Tasks.Task<bool> InsertCustomizedFieldsAsync(CustomizedField[] entities);
        
        [OperationContractAttribute(Action="http://tempuri.org/ICustomizedFieldWebService/UpdateCustomizedFields", ReplyAction="http://tempuri.org/ICustomizedFieldWebService/UpdateCustomizedFieldsResponse")]
        System.Threading.Tasks.Task<ServiceResponse> UpdateCustomizedFieldsAsync(CustomizedField[] entities);
        
        [OperationContractAttribute(Action="http://tempuri.org/ICustomizedFieldWebService/DeleteCustomizedFields", ReplyAction="http://tempuri.org/ICustomizedFieldWebService/DeleteCustomizedFieldsResponse")]
        System.Threading.Tasks.Task<bool> DeleteCustomizedFieldsAsync(System.Guid[] entityUIDs);
        
        [OperationContractAttribute(Action="http://tempuri.org/ICustomizedFieldWebService/GetAllCustomizedFields", ReplyAction="http://tempuri.org/ICustomizedFieldWebService/GetAllCustomizedFieldsResponse")]
        System.Threading.Tasks.Task<CustomizedField[]> GetAllCustomizedFieldsAsync();
        
        [OperationContractAttribute(Action="http://tempuri.org/ICustomizedFieldWebService/DeleteCustomizedField", ReplyAction="http://tempuri.org/ICustomizedFieldWebService/DeleteCustomizedFieldResponse")]
        System.Threading.Tasks.Task<bool> DeleteCustomizedFieldAsync(CustomizedField cf);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorType", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Services")]
    public enum ErrorType : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Info = 1,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceResponseErrorType", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums")]
    public enum ServiceResponseErrorType : int
    {
        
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
