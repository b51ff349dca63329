/*
 * Asynchronous requests for GUI operations, available sounds, workstations, general events and
 * options, each completing with a ResponseObject.
 */
using RALNONO.Server.API.Interface.Data;
using RALNONO.Server.API.Interface.Entities;
using RALNONO.Server.API.Interface.Entities.Enums;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RALNONO.Server.API.Interface.Services
{
    public interface ISoftwareRepository
    {
        /// <summary>
        /// The operation kind is the API_GuiOperation enum, given with a list of workstation names
        /// and an API_GuiOperationData payload.
        /// </summary>
        Task<ResponseObject> ExecuteGuiOperation(API_GuiOperation operationType, List<string> workstations, API_GuiOperationData data);

        Task<ResponseObject> GetAvailableSounds();

        Task<ResponseObject> GetWorkstations();

        /// <summary>
        /// The log type is a plain int rather than an enum.
        /// </summary>
        Task<ResponseObject> AddGeneralEvent(string logData, int logType);

        /// <summary>
        /// Options are requested in one call by an array of string keys.
        /// </summary>
        Task<ResponseObject> GetOptionsByKeys(string[] keys);
    }
}
