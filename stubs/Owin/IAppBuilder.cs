// Stand-in for the OWIN application builder (Owin.IAppBuilder): what a startup class configures.
using System.Web.Http;

namespace Owin
{
    public interface IAppBuilder
    {
        /// <summary>The Web API configuration that the application serves.</summary>
        HttpConfiguration WebApiConfiguration { get; set; }
    }
}
