// Stand-in for the outside library WcfHelper: a service that answers whether it is reachable.
using System.ServiceModel;

namespace WcfHelper.Common
{
    [ServiceContract]
    public interface IPingService
    {
        [OperationContract]
        bool Ping();
    }
}
