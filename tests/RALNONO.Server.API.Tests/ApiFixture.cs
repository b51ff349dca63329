/*
 * Builds the API's test host over WebApplicationFactory, points its configuration at the test
 * database and at the RALNONO server process run by RalnonoStandIn, and adds helpers for
 * authenticated HTTP and SignalR clients and for seeding rows. Order matters: the Ralnono
 * initializer starts the external process before the constructor body, so its address exists when
 * the constructor's first use of Services builds the host through ConfigureWebHost. The
 * constructor then truncates every mapped table of both contexts and inserts one API-enabled user.
 * xUnit shares one instance across the "api" collection, so rows added by tests stay for later
 * ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using RALNONO.Server.API.DAL;
using RALNONO.Server.API.Interface.Dto;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.AspNetCore.Http.Connections;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace RALNONO.Server.API.Tests
{
    // The API as its Program starts it, on a PostgreSQL database of the tests' own (am8api_test, with
    // the schema applied), never the user's am8api. The tables are emptied once; each test seeds the rows
    // it reads. A database that cannot be reached fails here. Its baseServerUrl points at the RALNONO
    // server stand-in that the fixture starts on the same database.
    public class ApiFixture : WebApplicationFactory<Program>
    {
        public const string Database = "Host=localhost;Port=5432;Database=am8api_test;Username=am8;Password=am8";

        public RalnonoStandIn Ralnono { get; } = new RalnonoStandIn(Database);

        /// <summary>
        /// New on each run, so the key stored for the test user differs every time; BasicClient
        /// sends it by default.
        /// </summary>
        public static readonly Guid ApiKey = Guid.NewGuid();
        public const string UserName = "api-test";
        public const string Password = "secret";

        public ApiFixture()
        {
            using (var scope = Services.CreateScope())
            {
                var db = scope.ServiceProvider.GetRequiredService<Am8ApiDbContext>();
                var journal = scope.ServiceProvider.GetRequiredService<Am8JournalApiDbContext>();
                foreach (DbContext context in new DbContext[] { db, journal })
                {
                    // Names are quoted so that mixed-case table names reach PostgreSQL unchanged;
                    // Distinct keeps a table mapped by several entity types from appearing twice
                    // in the single TRUNCATE.
                    var tables = context.Model.GetEntityTypes().Select(t => "\"" + t.GetTableName() + "\"").Distinct();
                    context.Database.ExecuteSqlRaw("TRUNCATE " + string.Join(", ", tables));
                }
                db.Api_Users.Add(new API_User
                {
                    UID = Guid.NewGuid(), UserName = UserName, ProfileUID = Guid.NewGuid(), EnableApi = true, ApiKey = ApiKey,
                    // The RALNONO server's password hash: Base64 SHA-512 of the UTF-16 bytes.
                    Password = Convert.ToBase64String(System.Security.Cryptography.SHA512.HashData(Encoding.Unicode.GetBytes(Password)))
                });
                db.SaveChanges();
            }
        }

        protected override void ConfigureWebHost(IWebHostBuilder builder)
        {
            // A push interval of 1 lets a hub client see a status update within about a second;
            // baseServerUrl and both contexts are pointed at the test resources.
            builder.ConfigureAppConfiguration((context, config) => config.AddInMemoryCollection(
                new Dictionary<string, string>
                {
                    { "timerData:pushEventsIntervalBySec", "1" }, { "baseServerUrl", Ralnono.BaseAddress },
                    { "ConnectionStrings:Am8ApiDbContext", Database }, { "ConnectionStrings:Am8JournalApiDbContext", Database },
                }));
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the host first, then stops the external process and deletes its folder.
            base.Dispose(disposing);
            Ralnono.Dispose();
        }

        public HttpClient BasicClient(string user = UserName, string key = null)
        {
            var client = CreateClient();
            // Basic credentials are "user:key", with the API key in the password place, encoded as
            // ISO-8859-1 bytes and then Base64.
            var credentials = Convert.ToBase64String(Encoding.GetEncoding("iso-8859-1").GetBytes(user + ":" + (key ?? ApiKey.ToString())));
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", credentials);
            return client;
        }

        // A client of the API's EventsHub, signed in as the test user.
        public HubConnection EventsHubConnection()
        {
            return new HubConnectionBuilder()
                .WithUrl(new Uri(Server.BaseAddress, "eventsHub"), options =>
                {
                    // Long polling through Server.CreateHandler sends the hub traffic over the
                    // in-memory test server's HTTP handler, the only way this client reaches it.
                    options.Transports = HttpTransportType.LongPolling;
                    options.HttpMessageHandlerFactory = _ => Server.CreateHandler();
                    // The hub client reuses exactly the Basic header built by BasicClient for the
                    // test user.
                    options.Headers["Authorization"] = BasicClient().DefaultRequestHeaders.Authorization.ToString();
                })
                .Build();
        }

        /// <summary>
        /// Runs seed in a fresh scope and saves both contexts before returning, so the rows are
        /// committed before any request that reads them.
        /// </summary>
        public void Seed(Action<Am8ApiDbContext, Am8JournalApiDbContext> seed)
        {
            using (var scope = Services.CreateScope())
            {
                var db = scope.ServiceProvider.GetRequiredService<Am8ApiDbContext>();
                var journal = scope.ServiceProvider.GetRequiredService<Am8JournalApiDbContext>();
                seed(db, journal);
                db.SaveChanges();
                journal.SaveChanges();
            }
        }
    }

    /// <summary>
    /// Test classes marked [Collection("api")] share one ApiFixture, and so one host, database and
    /// server process, and xUnit does not run them in parallel with each other.
    /// </summary>
    [CollectionDefinition("api")]
    public class ApiCollection : ICollectionFixture<ApiFixture>
    {
    }
}
