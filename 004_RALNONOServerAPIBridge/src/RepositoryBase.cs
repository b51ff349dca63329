/*
 * Base for the bridge repositories: it builds a mapper from a fresh AutoMapper configuration,
 * keeps the HTTP context accessor for audit headers, and owns the channel a subclass passes in
 * through the write-only Proxy. Dispose disposes that channel once; repeat calls do nothing.
 */
using AutoMapper;
using Microsoft.AspNetCore.Http;
using System;
using System.ServiceModel;

namespace RALNONO.Server.API.Bridge
{
    public class RepositoryBase : IDisposable
    {
        protected IMapper Mapper { get; set; }
        private IDisposable _channel;
        protected IHttpContextAccessor HttpContext { get; set; }

        public RepositoryBase(IHttpContextAccessor httpContext)
        {
            Mapper = AutomapperConfigurator.GetAutomapperConfiguraration().CreateMapper();
            HttpContext = httpContext;
        }

        /// <summary>
        /// Subclasses must set this before Dispose, which disposes the stored value.
        /// </summary>
        public ICommunicationObject Proxy { set { _channel = value as IDisposable; } }

        #region IDisposable Support

        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    _channel.Dispose();
                }
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        #endregion IDisposable Support
    }
}
