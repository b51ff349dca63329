namespace RALNONO.Server.API.Bridge.Controllers {
    using System;
    using System.ServiceModel;
    using System.Threading.Tasks;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [ServiceContractAttribute(ConfigurationName="RALNONO.Server.API.Bridge.Controllers.IPingService")]
    public interface IPingService
    {
        
        [OperationContractAttribute(Action="http://tempuri.org/IPingService/Ping", ReplyAction="http://tempuri.org/IPingService/PingResponse")]
        System.Threading.Tasks.Task<bool> PingAsync();
    }
}
