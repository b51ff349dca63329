/*
 * One asynchronous patch of a cardholder's personal details, keyed by Guid and completing with a
 * ResponseObject.
 */
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Entities;
using System;
using System.Threading.Tasks;

namespace RALNONO.Server.API.Interface.Services
{
    public interface ICardholderPersonalDetailsRepository
    {
        /// <summary>
        /// Omitting forceDownload passes false, unlike ICardholdersRepository.PatchCardholder,
        /// where it must be given.
        /// </summary>
        Task<ResponseObject> PatchCardholderPersonalDetails(Guid uid, API_CardholderPersonalDetail cardholderPersonalDetail, bool forceDownload = false);
    }
}
