/*
 * Reports the web client license together with the number of clients connected right now. The
 * repository supplies the license record, and its Usage field is replaced by the live count before
 * the record is returned as JSON.
 */
using System;
using System.Threading.Tasks;
using RALNONO.Server.API.DAL;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Services;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace RALNONO.Server.API.Controllers
{
    [Route("api/[controller]")]
    [ApiController]
    public class LicenseController : ControllerBase
    {
        private ILicenseRepository _licenseRepository;

        public LicenseController(ILicenseRepository licenseRepository)
        {
            _licenseRepository = licenseRepository;
        }

        [HttpGet]
        [Route("GetCurrentUsersCount")]
        public async Task<IActionResult> GetCurrentUsersCount()
        {
            // current licensed users count

            var webClientLicense = await _licenseRepository.GetLiceseWebClients();
            // A null or empty license name means no web client license exists, so the request ends
            // with 400.
            if (string.IsNullOrEmpty(webClientLicense.LicenseName))
                return BadRequest("No license for web clients");

            // Usage is taken from the connection registry in UserHandler, whatever value was
            // stored; for example, three registered connections give Usage 3.
            webClientLicense.Usage = UserHandler.ConnectedIds.Count;

            return Ok(webClientLicense);
        }
    }
}
