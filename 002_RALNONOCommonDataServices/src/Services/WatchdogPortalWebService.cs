using System;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace RALNONO.Common.Data.Services.Services
{
    /// <summary>The service that the watchdog asks whether the server is up.</summary>
    [ServiceContract]
    public interface IWatchdogPortalWebService
    {
        [OperationContract]
        DateTime IsAlive();
    }

    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class WatchdogPortalWebService : IWatchdogPortalWebService
    {
        /// <summary>Answers with the server's time, so a watchdog sees the server answer.</summary>
        public DateTime IsAlive()
        {
            return DateTime.Now;
        }
    }
}
