using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using RALNONO.Server.API.DAL;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Services;
using Microsoft.EntityFrameworkCore;

namespace RALNONO.Server.API.Services
{
    /// <summary>
    /// Checks API callers against the Users table: the API key of Basic auth, and the user name and
    /// password of a token request.
    /// </summary>
    public class AuthenticationService : IAuthenticationService
    {
        private readonly Am8ApiDbContext _context;

        public AuthenticationService(Am8ApiDbContext context)
        {
            _context = context;
        }

        /// <summary>
        /// True with the user's UID when the user has API access and the key is the one issued to
        /// them; an unissued key (Guid.Empty) or one that is not a Guid never matches.
        /// </summary>
        public async Task<Tuple<bool, Guid>> AuthenticateApiKey(string username, string apiKey)
        {
            if (!Guid.TryParse(apiKey, out Guid key) || key == Guid.Empty)
                return Tuple.Create(false, Guid.Empty);

            var user = await _context.Api_Users
                .Where(u => u.UserName == username && u.ApiKey == key && u.EnableApi)
                .FirstOrDefaultAsync();
            return user == null ? Tuple.Create(false, Guid.Empty) : Tuple.Create(true, user.UID);
        }

        /// <summary>
        /// The user whose stored password is the hash of the given one, else null. The RALNONO
        /// server stores passwords as the Base64 SHA-512 of their UTF-16 bytes.
        /// </summary>
        public async Task<API_User> GetAuthenticatedUser(string username, string password)
        {
            var hash = Convert.ToBase64String(SHA512.HashData(Encoding.Unicode.GetBytes(password ?? string.Empty)));
            return await _context.Api_Users
                .Where(u => u.UserName == username && u.Password == hash)
                .FirstOrDefaultAsync();
        }
    }
}
