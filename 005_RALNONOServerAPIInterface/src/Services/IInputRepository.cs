/*
 * One asynchronous bypass request taking input and user Guids and a bool, completing with a
 * ResponseObject.
 */
using RALNONO.Server.API.Interface.Entities;
using System;
using System.Threading.Tasks;

namespace RALNONO.Server.API.Interface.Services
{
    public interface IInputRepository
    {
        Task<ResponseObject> BypassInputAsync(Guid inputUID, bool bypass, Guid userUID);
    }
}
