/*
 * One asynchronous query that completes with a LicenseItem rather than a ResponseObject.
 */
using RALNONO.Server.API.Interface.Dto;
using System.Threading.Tasks;

namespace RALNONO.Server.API.Interface.Services
{
    public interface ILicenseRepository
    {
        Task<LicenseItem> GetLiceseWebClients();
    }
}
