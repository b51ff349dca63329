/*
 * One asynchronous request to initialize a controller identified by Guid, completing with a
 * ResponseObject.
 */
using RALNONO.Server.API.Interface.Entities;
using System;
using System.Threading.Tasks;

namespace RALNONO.Server.API.Interface.Services
{
    public interface IControllerRepository
    {
        Task<ResponseObject> InitializeController(Guid controllerUID);
    }
}
