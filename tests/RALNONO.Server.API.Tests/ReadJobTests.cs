/*
 * Seeds rows through ApiFixture.Seed and reads them back over HTTP with the fixture's Basic
 * client, mostly checking that the response body contains the seeded key or text. Seeders maps
 * each set name, which is also its route under api/, to a function that adds one row to the main
 * or journal context and returns its UID. Sets turns those names into cases for the list theory,
 * and the key-read theory names a subset. The other tests seed linked rows, call function and
 * navigation routes, and fetch the Photos endpoint. The database is shared and not emptied between
 * tests, so assertions look for their own rows, not exact results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using RALNONO.Server.API.DAL;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Dto.CustomizedFields;
using RALNONO.Server.API.Interface.Dto.Journal;
using Xunit;

namespace RALNONO.Server.API.Tests
{
    // The reading jobs: each entity set, journal and function answers with the rows seeded in PostgreSQL.
    [Collection("api")]
    public class ReadJobTests
    {
        private readonly ApiFixture _api;

        public ReadJobTests(ApiFixture api)
        {
            _api = api;
        }

        // One row of the set, seeded; returns its key.
        private static readonly Dictionary<string, Func<Am8ApiDbContext, Am8JournalApiDbContext, Guid>> Seeders =
            new Dictionary<string, Func<Am8ApiDbContext, Am8JournalApiDbContext, Guid>>
            {
                { "API_Cardholders", (db, j) => Add(db, new API_Cardholder { UID = Guid.NewGuid(), LastName = "Smith" }).UID },
                { "API_Departments", (db, j) => Add(db, new API_Department { UID = Guid.NewGuid(), Name = "Sales" }).UID },
                { "API_Areas", (db, j) => Add(db, new API_Area { UID = Guid.NewGuid(), Name = "Lobby" }).UID },
                { "API_SecurityGroups", (db, j) => Add(db, new API_SecurityGroup { UID = Guid.NewGuid(), Name = "Staff" }).UID },
                { "API_AccessGroups", (db, j) => Add(db, new API_AccessGroup { UID = Guid.NewGuid(), Name = "Doors" }).UID },
                { "API_Cards", (db, j) => Add(db, new API_Card { UID = Guid.NewGuid(), CardCode = "12345" }).UID },
                { "API_CardholderTypes", (db, j) => Add(db, new API_CardholderType { UID = Guid.NewGuid(), TypeName = "Visitor" }).UID },
                { "API_ScheduledAdditionalReaders", (db, j) => Add(db, new API_ScheduledAdditionalReader { UID = Guid.NewGuid() }).UID },
                { "API_ScheduledMAGs", (db, j) => Add(db, new API_ScheduledMAG { UID = Guid.NewGuid() }).UID },
                { "API_Sites", (db, j) => Add(db, new API_Site { UID = Guid.NewGuid(), Name = "Main", FirstWorkDayInWeek = "Sun", DefaultCardholderDagUIDs = "", DefaultCardholderLagUIDs = "" }).UID },
                { "API_Controllers", (db, j) => Add(db, new API_Controller { UID = Guid.NewGuid(), Name = "C1" }).UID },
                { "API_CardholderPersonalDetails", (db, j) => Add(db, new API_CardholderPersonalDetail { UID = Guid.NewGuid() }).UID },
                { "API_CardholderCustomizedFields", (db, j) => Add(db, new API_CardholderCustomizedField { UID = Guid.NewGuid() }).UID },
                { "API_Readers", (db, j) => Add(db, new API_Reader { UID = Guid.NewGuid(), Name = "R1" }).UID },
                { "API_Outputs", (db, j) => Add(db, new API_Output { UID = Guid.NewGuid(), Name = "O1" }).UID },
                { "API_Inputs", (db, j) => Add(db, new API_Input { UID = Guid.NewGuid(), Name = "I1" }).UID },
                { "API_AlarmZones", (db, j) => Add(db, new API_AlarmZone { UID = Guid.NewGuid(), Name = "Z1" }).UID },
                { "API_WeeklyPrograms", (db, j) => Add(db, new API_WeeklyProgram { UID = Guid.NewGuid(), Name = "Always" }).UID },
                { "API_ManualEvents", (db, j) => Add(db, new API_ManualEvent { UID = Guid.NewGuid(), Name = "M1" }).UID },
                { "API_CustomizedFields", (db, j) => Add(db, new API_CustomizedField { UID = Guid.NewGuid(), Name = "Car", CardholderCFName = "CF_StringField_1", Discriminator = "StringCustomizedField" }).UID },
                { "API_AlarmStates", (db, j) => Add(db, new API_AlarmState { UID = Guid.NewGuid() }).UID },
                { "API_GenericInformations", (db, j) => Add(db, new API_GenericInformation { UID = Guid.NewGuid(), SerializedData = "{}" }).UID },
                { "API_AccessEventLogs", (db, j) => Add(j, new API_AccessEventLog { UID = Guid.NewGuid(), DateTime = DateTime.Now }).UID },
                { "API_AlarmEventLogs", (db, j) => Add(j, new API_AlarmEventLog { UID = Guid.NewGuid(), DateTime = DateTime.Now }).UID },
                { "API_AuditEventLogs", (db, j) => Add(j, new API_AuditEventLog { UID = Guid.NewGuid(), DateTime = DateTime.Now, ObjectName = "o", UserName = "u" }).UID },
                { "API_CommEventLogs", (db, j) => Add(j, new API_CommEventLog { UID = Guid.NewGuid(), DateTime = DateTime.Now, ControllerName = "C1" }).UID },
                { "API_GeneralEventLogs", (db, j) => Add(j, new API_GeneralEventLog { UID = Guid.NewGuid(), DateTime = DateTime.Now }).UID },
                { "API_TechnicalEventLogs", (db, j) => Add(j, new API_TechnicalEventLog { UID = Guid.NewGuid(), DateTime = DateTime.Now, ControllerName = "C1" }).UID },
                { "API_UserManualEventLogs", (db, j) => Add(j, new API_UserManualEventLog { UID = Guid.NewGuid(), DateTime = DateTime.Now, UserLastName = "Doe" }).UID },
                { "API_ExtendedUnionEvents", (db, j) => Add(j, new API_ExtendedUnionEvent { UID = Guid.NewGuid(), DateTime = DateTime.Now }).UID },
            };

        /// <summary>
        /// Adds the entity to whichever context is passed and returns it, so a seeder lambda can
        /// take its UID in one expression; saving is left to ApiFixture.Seed.
        /// </summary>
        private static T Add<T>(Microsoft.EntityFrameworkCore.DbContext context, T entity) where T : class
        {
            context.Add(entity);
            return entity;
        }

        /// <summary>
        /// One theory case per Seeders key, so adding a seeder covers a new set in the list test.
        /// </summary>
        public static IEnumerable<object[]> Sets => Seeders.Keys.Select(k => new object[] { k });

        private Guid Seed(string set)
        {
            // The lambda that assigns key runs inside Seed before it returns, so key holds the
            // seeded UID by the return.
            Guid key = Guid.Empty;
            _api.Seed((db, j) => key = Seeders[set](db, j));
            return key;
        }

        private async Task<string> GetOk(string path)
        {
            var request = new HttpRequestMessage(HttpMethod.Get, path);
            // Inputs and outputs: the rows alone, without the live state that the Bridge adds.
            request.Headers.Add("SkipState", "true");
            // Sent with the fixture's Basic client, signed in as the test user with its API key.
            var response = await _api.BasicClient().SendAsync(request);
            var body = await response.Content.ReadAsStringAsync();
            // On failure the message carries the path, numeric status and body, e.g.
            // "api/API_Areas answered 500: ...".
            Assert.True(response.StatusCode == HttpStatusCode.OK, path + " answered " + (int)response.StatusCode + ": " + body);
            return body;
        }

        [Theory]
        [MemberData(nameof(Sets))]
        public async Task EntitySetListsTheSeededRow(string set)
        {
            var key = Seed(set);

            // A plain Contains on the raw body, because the list also holds rows seeded by earlier
            // tests.
            Assert.Contains(key.ToString(), await GetOk("api/" + set));
        }
            [Theory]
        [InlineData("API_Departments")]
        [InlineData("API_SecurityGroups")]
        [InlineData("API_AccessGroups")]
        [InlineData("API_WeeklyPrograms")]
        [InlineData("API_GenericInformations")]
        [InlineData("API_Cardholders")]
        [InlineData("API_Cards")]
        [InlineData("API_Controllers")]
        [InlineData("API_AlarmZones")]
        [InlineData("API_AlarmStates")]
        [InlineData("API_CardholderPersonalDetails")]
        [InlineData("API_CardholderCustomizedFields")]
        [InlineData("API_Readers")]
        [InlineData("API_Inputs")]
        [InlineData("API_ScheduledMAGs")]
        [InlineData("API_ScheduledAdditionalReaders")]
        [InlineData("API_Sites")]
        public async Task EntityIsReadByKey(string set)
        {
            var key = Seed(set);

            // The key goes in parentheses after the set name, e.g. api/API_Sites(key), to address
            // one entity.
            Assert.Contains(key.ToString(), await GetOk("api/" + set + "(" + key + ")"));
        }
            [Fact]
        public async Task GetAllCompaniesListsTheCompaniesOfPersonalDetails()
        {
            // Only the Company text is asserted, since other personal details from earlier tests
            // may add more companies.
            _api.Seed((db, j) => db.Add(new API_CardholderPersonalDetail { UID = Guid.NewGuid(), Company = "Acme Ltd" }));

            Assert.Contains("Acme Ltd", await GetOk("api/GetAllCompanies()"));
        }

        [Fact]
        public async Task GetCardholdersCountCountsTheCardholders()
        {
            Seed("API_Cardholders");
            // Counting through the context after seeding gives the total the endpoint should
            // report, whatever earlier tests have added.
            int count = 0;
            _api.Seed((db, j) => count = db.API_Cardholder.Count());

            // Expects the count as a "totalItems" JSON property with no space before the number.
            Assert.Contains("\"totalItems\":" + count, await GetOk("api/GetCardholdersCount()"));
        }

        [Fact]
        public async Task GetAGsForCardholderListsItsAccessGroups()
        {
            var group = new API_AccessGroup { UID = Guid.NewGuid(), Name = "Gate" };
            // The cardholder's access groups are stored as UIDs each followed by a semicolon; the
            // function is expected to return the group listed there.
            var cardholder = new API_Cardholder { UID = Guid.NewGuid(), LastName = "Jones", AccessGroupUIDs = group.UID + ";" };
            _api.Seed((db, j) => db.AddRange(group, cardholder));

            Assert.Contains(group.UID.ToString(), await GetOk("api/GetAGsForCardholder(uid=" + cardholder.UID + ")"));
        }

        [Fact]
        public async Task GetLiteOptionsReadsTheStoredOptions()
        {
            _api.Seed((db, j) => db.Add(new API_GenericInformation
            {
                UID = API_GenericInformation.OptionsUID,
                SerializedData = "{\"GeneralDefinitionGroup\":{\"AllowDuplicateName\":{\"Value\":true}}}"
            }));

            // The options come back as a JSON string inside the JSON response, so the quotes
            // around AllowDuplicateName appear backslash-escaped in the body.
            Assert.Contains("\\\"AllowDuplicateName\\\":true", await GetOk("api/GetLiteOptions"));
        }

        [Fact]
        public async Task ReadersOfAnOutputAreTheReadersUsingIt()
        {
            var output = new API_Output { UID = Guid.NewGuid(), Name = "Door relay" };
            // The reader refers to the output through FirstOutputUID; the navigation route from
            // the output must list that reader.
            var reader = new API_Reader { UID = Guid.NewGuid(), Name = "Front", FirstOutputUID = output.UID };
            _api.Seed((db, j) => db.AddRange(output, reader));

            Assert.Contains(reader.UID.ToString(), await GetOk("api/API_Outputs(" + output.UID + ")/RALNONO.API.Readers()"));
        }

        [Fact]
        public async Task GetReaderLastDetailsNamesTheLastCardholderThrough()
        {
            var reader = new API_Reader { UID = Guid.NewGuid(), Name = "Turnstile" };
            // LastReaderPassUID ties the cardholder to the reader, and both the cardholder's and
            // the reader's names must appear in the result.
            var cardholder = new API_Cardholder { UID = Guid.NewGuid(), LastName = "Passer", LastReaderPassUID = reader.UID, LastPassDate = DateTime.Now };
            _api.Seed((db, j) => db.AddRange(reader, cardholder));

            var body = await GetOk("api/API_Readers(" + reader.UID + ")/RALNONO.API.GetReaderLastDetails()");
            Assert.Contains("Passer", body);
            Assert.Contains("Turnstile", body);
        }

        [Theory]
        [InlineData(true, "image/jpeg")]
        [InlineData(false, "image/png")]    // no photo stored: the missing-avatar picture
        public async Task PhotoIsTheCardholdersStoredPicture(bool hasPhoto, string mediaType)
        {
            // With bytes stored, the test expects image/jpeg and the same bytes back; with null it
            // only checks for 200 and image/png.
            var cardholder = new API_Cardholder { UID = Guid.NewGuid(), LastName = "Pictured", Photo = hasPhoto ? new byte[] { 0xFF, 0xD8, 0xFF, 0x01 } : null };
            _api.Seed((db, j) => db.Add(cardholder));

            // Photos is requested without credentials and is still expected to answer 200.
            var response = await _api.CreateClient().GetAsync("Photos/" + cardholder.UID);

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Equal(mediaType, response.Content.Headers.ContentType.MediaType);
            if (hasPhoto)
                Assert.Equal(cardholder.Photo, await response.Content.ReadAsByteArrayAsync());
        }
    }
}
