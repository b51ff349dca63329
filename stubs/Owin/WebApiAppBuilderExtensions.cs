// Stand-in for Microsoft.AspNet.WebApi.Owin's UseWebApi: the host serves the given Web API configuration.
using System.Web.Http;

namespace Owin
{
    public static class WebApiAppBuilderExtensions
    {
        public static IAppBuilder UseWebApi(this IAppBuilder builder, HttpConfiguration configuration)
        {
            builder.WebApiConfiguration = configuration;
            return builder;
        }
    }
}
