/*
 * One asynchronous request that fires a manual event identified by Guid, completing with a
 * ResponseObject.
 */
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Entities;
using System;
using System.Threading.Tasks;

namespace RALNONO.Server.API.Interface.Services
{
    public interface IManualEventRepository
    {
        Task<ResponseObject> FireManualEvent(Guid UID);
    }
}
