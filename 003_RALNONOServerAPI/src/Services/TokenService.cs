/*
 * Creates, checks and reads the HMAC-signed JWTs used by the API. The signing secret, lifetime,
 * issuer and audience are read from the JwtConfig configuration section at construction, and
 * GenerateToken and ValidateToken must use the same values for a token to pass. Each token carries
 * the user's API key and user name, which GetUserFromToken reads back to find the matching row in
 * the API user table.
 */
using System;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Security.Claims;
using System.Text;
using System.Threading.Tasks;
using RALNONO.Server.API.DAL;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Dto.Journal;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.IdentityModel.Tokens;

namespace RALNONO.Server.API.Services
{
    /// <summary>
    /// Contract the token controller uses to issue tokens and to look up the user behind a token.
    /// </summary>
    public interface ITokenService
    {
        string GenerateToken(API_User user);
        bool ValidateToken(string token, HttpContext context);
        string GetClaims(string token, string claimType);
        Task<API_User> GetUserFromToken(string token);
    }
    
    public class TokenService : ITokenService
    {
        private string _secret;
        private string _expDate;
        private string _issuer;
        private string _audience;
        private readonly Am8ApiDbContext _context;

        public TokenService(IConfiguration config, Am8ApiDbContext context)
        {
            _context = context;
            // The secret string is also the signing key, so changing it makes every token issued
            // earlier fail validation.
            _secret = config.GetSection("JwtConfig").GetSection("secret").Value;
            _expDate = config.GetSection("JwtConfig").GetSection("expirationInMinutes").Value;
            _issuer = config.GetSection("JwtConfig").GetSection("issuer").Value;
            _audience = config.GetSection("JwtConfig").GetSection("audience").Value;
        }

        public string GenerateToken(API_User user)
        {
            JwtSecurityTokenHandler handler = new JwtSecurityTokenHandler();
            // The key bytes are the ASCII encoding of the secret, and ValidateToken derives them
            // the same way.
            var key = Encoding.ASCII.GetBytes(_secret);

            SecurityTokenDescriptor descriptor = new SecurityTokenDescriptor()
            {
                Subject = new ClaimsIdentity(new Claim[] {
                   new Claim(ClaimTypes.Sid, user.ApiKey.ToString()),
                   new Claim("username", user.UserName),
                }),
                Expires = DateTime.UtcNow.AddMinutes(double.Parse(_expDate)),
                SigningCredentials = new SigningCredentials(new SymmetricSecurityKey(key), SecurityAlgorithms.HmacSha256Signature),
                Issuer = _issuer,
                Audience = _audience,
            };

            var token = handler.CreateToken(descriptor);
            return handler.WriteToken(token);
        }

        public bool ValidateToken(string token, HttpContext context)
        {
            var key = new SymmetricSecurityKey(Encoding.ASCII.GetBytes(_secret));
            var handler = new JwtSecurityTokenHandler();
            
            try {
                // Signature, issuer, audience and lifetime are all checked, and the lifetime check
                // allows the library's default clock skew of five minutes.
                handler.ValidateToken(token, new TokenValidationParameters
                {
                    ValidateIssuerSigningKey = true,
                    ValidateIssuer = true,
                    ValidateAudience = true,
                    ValidIssuer = _issuer,
                    ValidAudience = _audience,
                    IssuerSigningKey = key,
                    ValidateLifetime = true
                }, out SecurityToken validatedToken);
            }
            catch (SecurityTokenExpiredException)
            {
                // Expiry is reported through a Token-Expire header so a client can tell an expired
                // token from an invalid one; with no context, only false is returned.
                if (context != null)
                    context.Response.Headers.Add("Token-Expire", "true");
                return false;          
            }
            catch
            {
                // Any other validation failure, such as a bad signature or a wrong issuer, also
                // yields false.
                return false;
            }
            return true;
        }
        
        public string GetClaims(string token, string claimType)
        {
            JwtSecurityTokenHandler handler = new JwtSecurityTokenHandler();
            JwtSecurityToken tokenS = handler.ReadToken(token) as JwtSecurityToken;
            // Returns the value of the first claim of the requested type, or null when the token
            // has no such claim.
            var  claimValue = tokenS.Claims.FirstOrDefault(claim => claim.Type == claimType)?.Value;
            return claimValue;
        }

        public async Task<API_User> GetUserFromToken(string token)
        {
            var username = GetClaims(token, "username");
            var apiKeyString = GetClaims(token, ClaimTypes.Sid);
            // Both claims must be present and the API key must parse as a GUID; otherwise null is
            // returned without querying the database.
            if (!string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(apiKeyString) &&
                Guid.TryParse(apiKeyString, out Guid apiKey)) {
                // The user must match both the name and the API key, so after a user's API key
                // changes, older tokens resolve to null.
                var user = await _context.Api_Users.Where(s => s.UserName == username && s.ApiKey == apiKey).FirstOrDefaultAsync();
                return user;
            }

            return null;
        }
    }
}
