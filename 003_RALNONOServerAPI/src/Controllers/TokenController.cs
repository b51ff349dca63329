/*
 * Issues and renews JWTs for API users. GenerateAuthToken checks the credentials through the
 * authentication service, requires the user's API flag, has the token service sign a token, and
 * adds the connected-user count and the licensed capacity to the result. RenewToken reads the user
 * from the old token and signs a new token only when the caller's current identity carries the
 * same name.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using RALNONO.Server.API.DAL;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Services;
using RALNONO.Server.API.Services;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;

namespace RALNONO.Server.API.Controllers
{
    [Route("api/[controller]")]
    [ApiController]
    public class TokenController : ControllerBase
    {
        protected readonly ILogger<TokenController> _logger;
        protected readonly Am8ApiDbContext _context;
        protected readonly IAuthenticationService _authenticationService;
        private ITokenService _tokenService;
        private ILicenseRepository _licenseRepository;

        public TokenController(Am8ApiDbContext context, ILoggerFactory loggerFactory, IAuthenticationService authenticationService, ITokenService tokenService, ILicenseRepository licenseRepository)
        {
            _context = context;
            _logger = loggerFactory.CreateLogger<TokenController>();
            _authenticationService = authenticationService;
            _tokenService = tokenService;
            _licenseRepository = licenseRepository;
        }
        
        [HttpPost]
        public async Task<IActionResult> GenerateAuthToken([FromBody]AuthModel model)
        {
            // Model binding or validation errors return 400 with the ModelState details.
            if(!ModelState.IsValid)
                return BadRequest(ModelState);

            // A null user means the credentials did not match any user.
            API_User user = await _authenticationService.GetAuthenticatedUser(model.Username, model.Password);
            if (user == null)
                return Unauthorized( new LoginResult() { Successful = false, Error = "User/Password wrong" });
            // Valid credentials are not enough: a user whose EnableApi flag is false gets 401.
            if (!user.EnableApi)
            {
                 return Unauthorized( new LoginResult() { Successful = false, Error = "User not allowed" });
            }
            
            // The token is created before the license check, so when there is no web client
            // license it is discarded and 400 is returned.
            string token = _tokenService.GenerateToken(user);
            
            // current licensed users count

            var webClientLicense = await _licenseRepository.GetLiceseWebClients();
            if (string.IsNullOrEmpty(webClientLicense.LicenseName))
                return BadRequest("No license for web clients");

            // Counts connections of other user names and adds one for this login, so a user who is
            // already connected is counted only once; for example, keys A, B and C with a login by
            // B give 3.
            var usage = UserHandler.ConnectedIds.Where(s => s.Key != model.Username).Count() + 1;

            var res = new LoginResult() 
            { 
                Token = token, 
                Successful = true, 
                CurrentConnectedUsers = usage , 
                LicenseAllowedUsers = webClientLicense.Capacity
            };
            return Ok(res);
        }
        
        [HttpPost]
        [Route("RenewToken")]
        [Authorize]
        public async Task<IActionResult> RenewToken([FromBody] RenewTokenModel model)
        {
            API_User user = await _tokenService.GetUserFromToken(model.OldToken);
            // The caller's name comes from the claim of type name in the already authenticated
            // principal, while the old token only supplies the user to compare it with.
            var claim = ControllerContext.HttpContext.User.Claims.Where(c => c.Type == "name").FirstOrDefault();
            if (claim.Value == user.UserName)
            {
                string token = _tokenService.GenerateToken(user);
                return Ok(new LoginResult() { Token = token, Successful = true });
            }
            
            // On a mismatch the 401 body names both the user from the old token and the current
            // caller.
            return Unauthorized(new LoginResult() { Successful = false, Error = "username: " + user.UserName +", correntuser:" + claim.Value });
        }
    }
}
