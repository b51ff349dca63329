/*
 * Defines an asynchronous authentication contract: one check by user name and API key, and one
 * user lookup by user name and password.
 */
using RALNONO.Server.API.Interface.Dto;
using System;
using System.Threading.Tasks;

namespace RALNONO.Server.API.Interface.Services
{
    public interface IAuthenticationService
    {
        Task<Tuple<bool, Guid>> AuthenticateApiKey(string username, string apiKey);
        Task<API_User> GetAuthenticatedUser(string username, string password);
    }
}
