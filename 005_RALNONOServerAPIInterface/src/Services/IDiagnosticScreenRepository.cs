/*
 * Asynchronous status queries for relays and inputs, each completing with a ResponseObject.
 */
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RALNONO.Server.API.Interface.Services
{
    public interface IDiagnosticScreenRepository
    {
        Task<ResponseObject> GetRelayStatus(Guid[] outputUIDs);
        Task<ResponseObject> GetAllInputsStatus();
        /// <summary>
        /// Relays are selected by a Guid array and inputs by a sequence of API_Input objects, or
        /// all inputs at once through GetAllInputsStatus.
        /// </summary>
        Task<ResponseObject> GetInputStatus(IEnumerable<API_Input> inputsDto);
    }
}
