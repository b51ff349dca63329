/*
 * Sets up Web API on an OWIN app builder with one convention route, api/{controller}/{id} with an
 * optional id, so ValuesController answers at api/values and api/values/5.
 */
using log4net;
using Owin;
using System.Web.Http;
using System.Web.Http.Dependencies;
using System.Web.Http.Dispatcher;
using System.Web.Http.Routing;


namespace RALNONO.Common.Data.Services.Services.Visitors
{
    public class VisitorsAPI
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(VisitorsAPI));

       
        public void Configuration(IAppBuilder appBuilder)
        {
            _logger.Info("Inside Web API configuration");

            HttpConfiguration config = new HttpConfiguration();

            config.Routes.MapHttpRoute(
               name: "DefaultApi",
               routeTemplate: "api/{controller}/{id}",
               defaults: new { id = RouteParameter.Optional }
           );
            // Routes must be mapped before the configuration is handed to the pipeline here.
            appBuilder.UseWebApi(config);
           
        }


    }
}
