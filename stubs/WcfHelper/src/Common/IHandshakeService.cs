// Stand-in for the outside library WcfHelper: the service by which servers make themselves known to each other.
using System.ServiceModel;

namespace WcfHelper.Common
{
    [ServiceContract]
    public interface IHandshakeService
    {
        /// <summary>Registers the calling server; answers "true" when it is known.</summary>
        [OperationContract]
        string AACSServer(ServerDefinition serverDefinition);

        [OperationContract]
        ServerDefinition GetDefinition();
    }
}
