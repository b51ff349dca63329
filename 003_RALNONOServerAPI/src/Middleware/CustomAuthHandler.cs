/*
 * Adds an authentication scheme registered under the name "Basic". It accepts either HTTP Basic
 * credentials holding a user name and API key, or a bearer token given in the Authorization header
 * or in an access_token query parameter. Tokens are checked and resolved to a user by the token
 * service, and Basic credentials by the authentication service. Either success produces a
 * principal with "name", APIUser role and "uid" claims. Only rejected Basic credentials yield Fail
 * with status 401; every other unusable input yields NoResult.
 */
using RALNONO.Server.API.DAL;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Services;
using IAuthenticationService = RALNONO.Server.API.Interface.Services.IAuthenticationService;
using RALNONO.Server.API.Services;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System;
using System.Net.Http.Headers;
using System.Security.Claims;
using System.Text;
using System.Text.Encodings.Web;
using System.Threading.Tasks;

namespace RALNONO.Server.API.Middleware
{
    /// <summary>
    /// Helper for configuring our custom authentication scheme
    /// </summary>
    public static class CustomAuthExtensions
    {
        public static AuthenticationBuilder AddCustomAuth(this AuthenticationBuilder builder, Action<CustomAuthOptions> configureOptions)
        {
            return builder.AddScheme<CustomAuthOptions, CustomAuthHandler>("Basic", "Custom Auth", configureOptions);
        }
    }

    /// <summary>
    /// User defined options for our authentication scheme
    /// </summary>
    public class CustomAuthOptions : AuthenticationSchemeOptions
    {
    }

    /// <summary>
    /// Handles authenticating users who request protected resources using
    /// our custom authentication scheme
    /// </summary>
    internal class CustomAuthHandler : AuthenticationHandler<CustomAuthOptions>
    {
        Am8ApiDbContext _dbcontext;
        IAuthenticationService _authenticationService;
        ITokenService _tokenService;
        ILogger<CustomAuthHandler> _logger;
        public CustomAuthHandler(
            IOptionsMonitor<CustomAuthOptions> options,
            ILoggerFactory logger,
            UrlEncoder encoder,
            ISystemClock clock, Am8ApiDbContext dbcontext, IAuthenticationService authenticationService,
            ITokenService tokenService)
            : base(options, logger, encoder, clock)
        {
            _dbcontext = dbcontext;
            _authenticationService = authenticationService;
            _tokenService = tokenService;
            _logger = logger.CreateLogger<CustomAuthHandler>();
        }

        protected override async Task<AuthenticateResult> HandleAuthenticateAsync()
        {
            // Parse the value of the Authorization header            
            var context = Context;
            var authHeader = (string)context.Request.Headers["Authorization"];            
            // Only the scheme word before the first space is logged, so the credential itself
            // stays out of the log.
            _logger.LogDebug("Authheader: " + (string.IsNullOrEmpty(authHeader) ? string.Empty : authHeader.Split(' ')[0]));
            if (string.IsNullOrEmpty(authHeader))
            {
                // With no header, a token in the query string is passed on as is. It lacks the
                // "Bearer" prefix, so CheckTokenAuth uses it whole.
                var accessToken = context.Request.Query["access_token"];
                if (!string.IsNullOrEmpty(accessToken))
                {
                    return await CheckTokenAuth(accessToken, context);
                }
                return AuthenticateResult.NoResult();
            }
            // The prefix match is case-sensitive, so a header starting with "basic" or "bearer"
            // falls through to NoResult.
            if (authHeader.StartsWith("Basic"))                
                return await CheckBasicAuth(authHeader);
            if (authHeader.StartsWith("Bearer"))
                return await CheckTokenAuth(authHeader, context);
            return AuthenticateResult.NoResult();
        }

        private async Task<AuthenticateResult> CheckTokenAuth(string authHeader, HttpContext context)
        {
            _logger.LogDebug ("Barear auth handling");
            // Strips the prefix and surrounding spaces, so "Bearer abc " becomes "abc".
            var  token = authHeader.StartsWith("Bearer") ? authHeader.Substring("Bearer ".Length).Trim() : authHeader;

            if (!_tokenService.ValidateToken(token, context))             
                return AuthenticateResult.NoResult();
            API_User user = await _tokenService.GetUserFromToken(token);
            if (user == null)
                return AuthenticateResult.NoResult();
            // The "uid" claim carries the user's UID as a string, which later code can read to
            // identify the caller.
            var claims = new[] { new Claim("name", user.UserName),  new Claim(ClaimTypes.Role, "APIUser"), new Claim("uid", user.UID.ToString()) };
            var identity = new ClaimsIdentity(claims, "Barear");
            Context.User = new ClaimsPrincipal(identity);
            var ticket = new AuthenticationTicket(Context.User, "Barear");
            return AuthenticateResult.Success(ticket);
        }

        private async Task<AuthenticateResult> CheckBasicAuth(string authHeader)
        {
            _logger.LogDebug("Basic auth handling");
            // The header "Basic" alone (5 characters) ends here. "Basic " with nothing after it
            // decodes to an empty string and then returns NoResult at the separator check.
            if (authHeader.Length < "Basic ".Length)
                return AuthenticateResult.NoResult();
            var encodedUsernamePassword = authHeader.Substring("Basic ".Length).Trim();
            // The credentials are decoded as ISO-8859-1 text, so each decoded byte maps to one
            // character.
            var encoding = Encoding.GetEncoding("iso-8859-1");
            var usernamePassword = encoding.GetString(Convert.FromBase64String(encodedUsernamePassword));
            // The split is at the first colon, so "user:a:b" gives user name "user" and API key
            // "a:b". A user name therefore cannot contain a colon.
            var seperatorIndex = usernamePassword.IndexOf(':');
            if (seperatorIndex < 0)
                return AuthenticateResult.NoResult();
            var username = usernamePassword.Substring(0, seperatorIndex);
            var apiKey = usernamePassword.Substring(seperatorIndex + 1);
            
            // Item1 is the success flag and Item2 the user's UID, which becomes the "uid" claim.
            var authRes =  await _authenticationService.AuthenticateApiKey(username, apiKey);
            if (authRes.Item1)
            {
                var claims = new[] { new Claim("name", username), new Claim(ClaimTypes.Role, "APIUser"), new Claim("uid", authRes.Item2.ToString()) };
                var identity = new ClaimsIdentity(claims, "Basic");
                Context.User = new ClaimsPrincipal(identity);
                var ticket = new AuthenticationTicket(Context.User, "Basic");
                return AuthenticateResult.Success(ticket);
            }
            // Unlike the other exits, rejected Basic credentials set 401 directly and return Fail
            // rather than NoResult.
            Context.Response.StatusCode = 401;
            return AuthenticateResult.Fail("Failed to authenticate user");
        }
    }
}
