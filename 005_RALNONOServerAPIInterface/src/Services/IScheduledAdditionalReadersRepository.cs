/*
 * Asynchronous update, insert and delete requests, each taking a single
 * API_ScheduledAdditionalReader and completing with a ResponseObject.
 */
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Entities;
using System.Threading.Tasks;

namespace RALNONO.Server.API.Interface.Services
{
    public interface IScheduledAdditionalReadersRepository
    {
        /// <summary>
        /// Unlike IScheduledMagRepository, insert and update here take one object rather than a
        /// list.
        /// </summary>
        Task<ResponseObject> UpdateScheduledReaders(API_ScheduledAdditionalReader exist);
        Task<ResponseObject> InsertScheduledReaders(API_ScheduledAdditionalReader exist);
        Task<ResponseObject> DeleteScheduledReaders(API_ScheduledAdditionalReader exist);
    }
}
