using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Interfaces.WebServices;

namespace RALNONO.Common.Data.Services
{
    /// <summary>Hands out the server's own web services to a service that calls another one.</summary>
    public static class ClientFactory
    {
        public static IControllerWebService GetControllersWebService()
        {
            return MefServiceLocator.GetInstance<IControllerWebService>();
        }
    }
}
