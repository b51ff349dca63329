/*
 * Paired asynchronous requests that start or stop all polling for a site identified by Guid, each
 * completing with a ResponseObject.
 */
using RALNONO.Server.API.Interface.Entities;
using System;
using System.Threading.Tasks;

namespace RALNONO.Server.API.Interface.Services
{
    public interface ISiteRepository
    {
        Task<ResponseObject> StartAllPolling(Guid siteUID);

        Task<ResponseObject> StopAllPolling(Guid siteUID);
    }
}
