/*
 * One asynchronous patch of a cardholder's customized fields, keyed by Guid and completing with a
 * ResponseObject.
 */
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Entities;
using System;
using System.Threading.Tasks;

namespace RALNONO.Server.API.Interface.Services
{
    public interface ICardholderCustomizedFieldRepository
    {
        /// <summary>
        /// Callers that omit forceDownload pass false.
        /// </summary>
        Task<ResponseObject> PatchCardholderCustomizedFields(Guid uid, API_CardholderCustomizedField cardholdercustomizedFields, bool forceDownload = false);
    }
}
