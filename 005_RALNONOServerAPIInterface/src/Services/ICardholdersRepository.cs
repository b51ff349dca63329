/*
 * Asynchronous delete, insert and patch requests for cardholders, each completing with a
 * ResponseObject; delete and patch address the cardholder by Guid, while insert receives only the
 * API_Cardholder.
 */
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Entities;
using System;
using System.Threading.Tasks;

namespace RALNONO.Server.API.Interface.Services
{
    public interface ICardholdersRepository
    {
        Task<ResponseObject> DeleteCardholderAsync(Guid uid, bool archive);

        Task<ResponseObject> InsertCardholdersAsync(API_Cardholder cardholderDTO);

        Task<ResponseObject> PatchCardholder(Guid uid, API_Cardholder cardholder, bool forceDownload);
    }
}
