/*
 * Declares the WCF contract for batch deletion, insertion and update of VideoConfiguration arrays,
 * each reporting its outcome as a ServiceResponse; only the update takes a forceDownload flag,
 * false by default.
 */
using System.ServiceModel;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.WebServices
{
    [ServiceContract]
    public interface IVideoConfigurationWebService
    {
        [OperationContract]
        ServiceResponse DeleteVideoConfigurations(VideoConfiguration[] configs);

        [OperationContract]
        ServiceResponse InsertVideoConfigurations(VideoConfiguration[] configs);

        [OperationContract]
        ServiceResponse UpdateVideoConfigurations(VideoConfiguration[] configs, bool forceDownload = false);
    }
}
