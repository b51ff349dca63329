/*
 * Tests of the API's patch and full-update endpoints against a seeded store. Each test seeds the
 * entities it needs and sends a request through Send, which gives the status, the body and a log
 * of the web service calls made. It then checks the result by reading the entity back over HTTP,
 * from the log, or from the store itself. A failed status assertion shows the status and body. The
 * last test calls the personal details and customized field repositories directly from a service
 * scope instead of over HTTP.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Security.Claims;
using System.Text;
using System.Threading.Tasks;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Dto.CustomizedFields;
using RALNONO.Server.API.Interface.Entities.Enums;
using RALNONO.Server.API.Interface.Services;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace RALNONO.Server.API.Tests
{
    // Patches that must leave what they do not mention as stored, and write what they do.
    public partial class BridgeJobTests
    {
        // A patch of the first name and type keeps the door and lift access groups, also for a cardholder without
        // a security group.
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public async Task CardholderPatchKeepsTheAccessGroups(bool withSecurityGroup)
        {
            var root = Interface.Helpers.Constants.Guids.MultiSiteRootSiteUID;
            var door = new API_AccessGroup { UID = Guid.NewGuid(), Name = "Door", AccessGroupType = API_AccessGroupType.Door, OwnerSiteUID = root };
            var lift = new API_AccessGroup { UID = Guid.NewGuid(), Name = "Lift", AccessGroupType = API_AccessGroupType.Lift, OwnerSiteUID = root };
            var group = new API_SecurityGroup { UID = Guid.NewGuid(), Name = "Group", OwnerSiteUID = root };
            var type = new API_CardholderType { UID = Guid.NewGuid(), TypeName = "Staff" };
            // Access groups are stored as UID strings ending in a semicolon, the same form the
            // read-back below looks for.
            var cardholder = new API_Cardholder
            {
                UID = Guid.NewGuid(), LastName = "Holder", OwnerSiteUID = root, CardholderTypeUID = type.UID,
                SecurityGroupUID = withSecurityGroup ? group.UID : (Guid?)null,
                AccessGroupUIDs = door.UID + ";", LiftAccessGroupUIDs = lift.UID + ";"
            };
            SeedRootSite();
            // The personal detail row is keyed by the cardholder's UID.
            _api.Seed((db, j) => db.AddRange(door, lift, group, type, cardholder, new API_CardholderPersonalDetail { UID = cardholder.UID }));

            // The body names only FirstName and CardholderTypeUID; the access group strings are
            // absent from it, so they must come back as stored.
            var (status, body, _) = await Send(HttpMethod.Patch, "api/API_Cardholders(" + cardholder.UID + ")", "{\"FirstName\":\"Ann\",\"CardholderTypeUID\":\"" + type.UID + "\"}");
            var (_, read, _) = await Send(HttpMethod.Get, "api/API_Cardholders(" + cardholder.UID + ")");

            Assert.True(status == HttpStatusCode.NoContent, status + ": " + body);
            Assert.Contains("\"Ann\"", read);
            Assert.Contains(door.UID + ";", read);
            Assert.Contains(lift.UID + ";", read);
        }

        // With IgnoreNonEditable, a patch that also names a new UID is answered 207 and sent for the stored entry, without the UID.
        [Theory]
        [InlineData("API_ScheduledMAGs", "IScheduledMagWebService.UpdateScheduledMagsFromApi")]
        [InlineData("API_ScheduledAdditionalReaders", "IScheduledAdditionalReaderWebService.UpdateScheduledAdditionalReadersFromApi")]
        public async Task ScheduledPatchSkipsTheNonEditableUid(string set, string call)
        {
            var cardholder = Cardholder();
            var reader = Seed(new API_Reader { UID = Guid.NewGuid(), Name = "Back door" });
            // The same patch runs against a scheduled MAG or a scheduled additional reader, the
            // latter also pointing at the seeded reader.
            var uid = set == "API_ScheduledMAGs"
                ? Seed(new API_ScheduledMAG { UID = Guid.NewGuid(), CardholderUID = cardholder.UID }).UID
                : Seed(new API_ScheduledAdditionalReader { UID = Guid.NewGuid(), CardholderUID = cardholder.UID, ReaderUID = reader.UID }).UID;
            var other = Guid.NewGuid();

            // The body tries to change the UID along with FromDateValid, and the request carries
            // the IgnoreNonEditable option.
            var (status, body, log) = await Send(HttpMethod.Patch, "api/" + set + "(" + uid + ")",
                "{\"UID\":\"" + other + "\",\"FromDateValid\":\"2030-01-01T00:00:00Z\"}", "IgnoreNonEditable");

            Assert.True(status == HttpStatusCode.MultiStatus, status + ": " + body);
            // The log must show the named web service call with the stored UID and the new date as
            // a FromDateValid element.
            AssertCalled(log, call, uid.ToString(), "<FromDateValid>2030-01-01");
            // The UID from the body must appear nowhere in the log.
            Assert.DoesNotContain(other.ToString(), log);
        }

        // A full update whose cardholder names a customized field, and no UID or customized-field object.
        [Fact]
        public async Task FullUpdateWritesTheCustomizedField()
        {
            var type = new API_CardholderType { UID = Guid.NewGuid(), TypeName = "Staff" };
            var cardholder = new API_Cardholder { UID = Guid.NewGuid(), LastName = "Holder", CardholderTypeUID = type.UID };
            // A fresh Guid in N format makes the field name unique for this test; the field is
            // bound to the cardholder column CF_StringField_2.
            var field = new API_CustomizedField { UID = Guid.NewGuid(), Name = "Colour" + Guid.NewGuid().ToString("N"), CardholderCFName = "CF_StringField_2", Discriminator = "StringCustomizedField" };
            SeedRootSite();
            _api.Seed((db, j) => db.AddRange(type, cardholder, field, new API_CardholderPersonalDetail { UID = cardholder.UID }, new API_CardholderCustomizedField { UID = cardholder.UID }));

            // The cardholder object in the body uses the field's name as a property, so the
            // endpoint must map that name to the field's column.
            var (status, body, _) = await Send(HttpMethod.Post, "api/API_Cardholders/RALNONO.API.UpdateFullCardholder",
                "{\"uid\":\"" + cardholder.UID + "\",\"cardholder\":{\"LastName\":\"Holder\",\"CardholderTypeUID\":\"" + type.UID + "\",\"" + field.Name + "\":\"Blue\"}}");
            var (_, read, _) = await Send(HttpMethod.Get, "api/API_CardholderCustomizedFields(" + cardholder.UID + ")");

            Assert.True(status == HttpStatusCode.NoContent, status + ": " + body);
            // The read-back names the column with a lower-case first letter, so the value is
            // looked for under cF_StringField_2.
            Assert.Contains("\"cF_StringField_2\":\"Blue\"", read);
        }

        // The server's cardholder has no personal details or customized fields yet: the patch creates them.
        [Theory]
        [InlineData("personal")]
        [InlineData("customized")]
        public async Task PatchWritesDetailsTheServerDidNotHave(string kind)
        {
            var cardholder = new API_Cardholder { UID = Guid.NewGuid(), LastName = "Holder" };
            // Only the cardholder is seeded, without personal detail or customized field rows.
            _api.Seed((db, j) => db.Add(cardholder));
            using (var scope = _api.Services.CreateScope())
            {
                // The repositories run outside a request, so the scope's HTTP context is first
                // given a user with name and uid claims.
                scope.ServiceProvider.GetRequiredService<IHttpContextAccessor>().HttpContext = new DefaultHttpContext
                {
                    User = new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim("name", ApiFixture.UserName), new Claim("uid", Guid.NewGuid().ToString()) }))
                };

                // Each branch calls one repository's patch with a value in a single field.
                var res = kind == "personal"
                    ? await scope.ServiceProvider.GetRequiredService<ICardholderPersonalDetailsRepository>().PatchCardholderPersonalDetails(cardholder.UID,
                        new API_CardholderPersonalDetail { UID = cardholder.UID, Email = "Blue" })
                    : await scope.ServiceProvider.GetRequiredService<ICardholderCustomizedFieldRepository>().PatchCardholderCustomizedFields(cardholder.UID,
                        new API_CardholderCustomizedField { UID = cardholder.UID, CF_StringField_1 = "Blue" });

                Assert.True(res.Success);
            }
            string stored = null;
            // Find gives null when no row was created, and the null-conditional then leaves stored
            // null, so a missing row fails the equality check.
            _api.Seed((db, j) => stored = kind == "personal"
                ? db.API_CardholderPersonalDetail.Find(cardholder.UID)?.Email
                : db.API_CardholderCustomizedField.Find(cardholder.UID)?.CF_StringField_1);
            Assert.Equal("Blue", stored);
        }
    }
}
