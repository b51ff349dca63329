/*
 * Sends requests to api/API_Areas with missing, wrong or forged credentials and expects 401. It
 * also posts a username and password to api/Token, expecting a bad password to give 401 and a
 * right one to reach the licence refusal. The API-enabled user comes from the fixture's
 * constructor; the user without API access is seeded by the test itself.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Claims;
using System.Text;
using System.Threading.Tasks;
using RALNONO.Server.API.Interface.Dto;
using Microsoft.IdentityModel.Tokens;
using Xunit;

namespace RALNONO.Server.API.Tests
{
    // The "Basic" scheme of CustomAuthHandler (API key or bearer token) and the token request of TokenController.
    [Collection("api")]
    public class AuthenticationTests
    {
        private readonly ApiFixture _api;

        public AuthenticationTests(ApiFixture api)
        {
            _api = api;
        }

        [Fact]
        public async Task RequestWithoutCredentialsIsRefused()
        {
            var response = await _api.CreateClient().GetAsync("api/API_Areas");

            Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
        }

        [Theory]
        [InlineData(ApiFixture.UserName, "not-a-key")]
        [InlineData("no-api-user", null)]                                          // the user's key, but API access is off
        public async Task WrongApiKeyIsRefused(string user, string key)
        {
            var keyOfUser = Guid.NewGuid();
            // The key is appended to the name so each theory case adds a distinct user; the row is
            // seeded in both cases, but only the null-key case signs in as it.
            _api.Seed((db, j) => db.Add(new API_User { UID = Guid.NewGuid(), UserName = "no-api-user" + keyOfUser, ProfileUID = Guid.NewGuid(), EnableApi = false, ApiKey = keyOfUser }));
            if (key == null)
            {
                // Signs in as the seeded user with its real key, so the refusal can only come from
                // EnableApi being false.
                user += keyOfUser;
                key = keyOfUser.ToString();
            }

            var response = await _api.BasicClient(user, key).GetAsync("api/API_Areas");

            Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
        }

        [Theory]
        [InlineData("wrong", HttpStatusCode.Unauthorized)]
        // The password is right: the web-client licence, which the RALNONO server does not grant here, refuses the token.
        [InlineData(ApiFixture.Password, HttpStatusCode.BadRequest)]
        public async Task TokenRequestChecksPasswordThenLicence(string password, HttpStatusCode expected)
        {
            var body = "{\"Username\":\"" + ApiFixture.UserName + "\",\"Password\":\"" + password + "\"}";

            var response = await _api.CreateClient().PostAsync("api/Token", new StringContent(body, Encoding.UTF8, "application/json"));

            Assert.Equal(expected, response.StatusCode);
            // For the 400 case the body text is checked too, so a 400 given for another reason
            // fails the test.
            if (expected == HttpStatusCode.BadRequest)
                Assert.Contains("No license for web clients", await response.Content.ReadAsStringAsync());
        }

        [Fact]
        public async Task MadeUpBearerTokenIsRefused()
        {
            // The test user's claims, but signed with no key of the API's.
            var claims = "{\"username\":\"" + ApiFixture.UserName + "\",\"" + ClaimTypes.Sid + "\":\"" + ApiFixture.ApiKey + "\"}";
            // Header and claims are well-formed Base64Url JSON and only the signature part is
            // arbitrary text, so signature validation alone has to refuse it.
            var token = Base64UrlEncoder.Encode("{\"alg\":\"HS256\",\"typ\":\"JWT\"}") + "." + Base64UrlEncoder.Encode(claims) + "." + Base64UrlEncoder.Encode("made-up");
            var client = _api.CreateClient();
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);

            var response = await client.GetAsync("api/API_Areas");

            Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
        }
    }
}
