/*
 * Asynchronous diagnostic requests that act on relays or send a command string to controllers,
 * each completing with a ResponseObject.
 */
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Entities;
using RALNONO.Server.API.Interface.Entities.Enums;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RALNONO.Server.API.Interface.Services
{
    public interface IDiagnosticRepository
    {

        /// <summary>
        /// The relay control type arrives here as a string, while OpenOrCloseAllDoorRelays takes
        /// the API_RelayControlType enum; time defaults to 0 and separateRelaysInMessage to false.
        /// </summary>
        Task<ResponseObject> SendRelaysActionsFromUIDs(IEnumerable<Guid> uids, string relayControlType, int time = 0, bool separateRelaysInMessage = false);
        Task<ResponseObject> SendFreeCommandAsync(API_Controller[] controller, string command);
        Task<ResponseObject> OpenOrCloseAllDoorRelays(API_RelayControlType relayControlType, int time = 0);
    }
}
