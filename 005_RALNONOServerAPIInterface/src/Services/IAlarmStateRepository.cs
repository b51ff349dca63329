/*
 * Declares asynchronous alarm operations, each for a user at a given time and each yielding a
 * ResponseObject. One API_Input can be acknowledged or confirmed with a description, or all can be
 * acknowledged or confirmed at once.
 */
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Entities;
using System;
using System.Threading.Tasks;

namespace RALNONO.Server.API.Interface.Services
{
    public interface IAlarmStateRepository
    {
        Task<ResponseObject> AcknowledgeInputAsync(API_Input input, Guid userUID, DateTime dateTime);
        Task<ResponseObject> ConfirmInputAsync(API_Input input, Guid userUID, string description, DateTime dateTime);
        Task<ResponseObject> ConfirmAllAsync(Guid userUID, DateTime dateTime);
        Task<ResponseObject> AcknowledgeAllAsync(Guid userUID, DateTime dateTime);
    }
}
