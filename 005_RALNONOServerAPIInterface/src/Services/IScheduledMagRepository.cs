/*
 * Asynchronous insert, update and delete requests for API_ScheduledMAG objects, each completing
 * with a ResponseObject.
 */
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Entities;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RALNONO.Server.API.Interface.Services
{
    public interface IScheduledMagRepository
    {

        /// <summary>
        /// Insert and update take a List, so several entries go in one call, while delete takes a
        /// single object.
        /// </summary>
        Task<ResponseObject> InsertScheduledMagsAsync(List<API_ScheduledMAG> exist);
        Task<ResponseObject> UpdateScheduledMagsAsync(List<API_ScheduledMAG> exist);
        Task<ResponseObject> DeleteScheduledMagsAsync(API_ScheduledMAG exist);
    }
}
