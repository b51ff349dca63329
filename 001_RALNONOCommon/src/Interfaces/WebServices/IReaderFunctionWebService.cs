using System;
using System.ServiceModel;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.WebServices
{
    /// <summary>The reader function service: the common entity operations and the instance's UID.</summary>
    [ServiceContract]
    public interface IReaderFunctionWebService : IBaseWebService<ReaderFunction>
    {
        [OperationContract]
        Guid GetUID();
    }
}
