/*
 * Asynchronous insert, delete and patch requests for API_Card objects, each completing with a
 * ResponseObject.
 */
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Entities;
using System.Threading.Tasks;

namespace RALNONO.Server.API.Interface.Services
{
    public interface ICardsRepository
    {
        Task<ResponseObject> InsertCardAsync(API_Card cardDTO);
        Task<ResponseObject> DeleteCardAsync(API_Card exist);
        /// <summary>
        /// Only patch takes a separate Guid key; insert and delete receive the card alone.
        /// </summary>
        Task<ResponseObject> PatchCardAsync(System.Guid key, API_Card exist);
    }
}
