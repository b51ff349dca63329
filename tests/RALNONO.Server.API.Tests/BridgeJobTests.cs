using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Entities.Enums;
using RALNONO.Server.API.Interface.Entities.Enums.LogEvents;
using Xunit;

namespace RALNONO.Server.API.Tests
{
    // The writes, commands and Bridge reads of the API, through its own wiring to the RALNONO server
    // stand-in: the API's answer and the call that the stand-in logged, with the data sent.
    [Collection("api")]
    public partial class BridgeJobTests
    {
        /// <summary>
        /// Suffix that AssertCalled looks for straight after the call name, so a line only matches
        /// when the call was made on behalf of the fixture's user.
        /// </summary>
        private const string User = " user=" + ApiFixture.UserName;
        private readonly ApiFixture _api;

        /// <summary>
        /// xUnit hands in the one collection-wide fixture, so rows seeded here stay visible to
        /// later tests.
        /// </summary>
        public BridgeJobTests(ApiFixture api)
        {
            _api = api;
        }

        private async Task<(HttpStatusCode Status, string Body, string Log)> Send(HttpMethod method, string path, string json = null, string header = null)
        {
            var mark = _api.Ralnono.Mark();
            var request = new HttpRequestMessage(method, path);
            if (json != null)
                request.Content = new StringContent(json, Encoding.UTF8, "application/json");
            if (header != null)
                request.Headers.Add(header, "true");
            var response = await _api.BasicClient().SendAsync(request);
            return (response.StatusCode, await response.Content.ReadAsStringAsync(), _api.Ralnono.Since(mark));
        }

        /// <summary>
        /// Picks the first log line holding " " + call + User and requires every data value on that
        /// same line. The leading space and the user suffix keep a call name from matching a longer
        /// one, e.g. "ConfirmAll" cannot match inside another call's name. An empty data value
        /// matches any line, so test rows that pass "" check only that the call was made.
        /// </summary>
        private static void AssertCalled(string log, string call, params string[] data)
        {
            var line = log.Split('\n').FirstOrDefault(l => l.Contains(" " + call + User));
            Assert.True(line != null, call + " not received; the stand-in logged: " + log);
            foreach (var value in data)
                Assert.Contains(value, line);
        }

        /// <summary>
        /// Adds the entity through the fixture and returns that same instance, so the caller can
        /// read the UID it set.
        /// </summary>
        private T Seed<T>(T entity) where T : class
        {
            _api.Seed((db, j) => db.Add(entity));
            return entity;
        }

        /// <summary>
        /// Seeds a new connected, active controller on each call; nothing is reused between calls.
        /// </summary>
        private API_Controller Controller() =>
            Seed(new API_Controller { UID = Guid.NewGuid(), Name = "Online", IsConnected = true, Status = API_ControllerStatus.Activate });

        /// <summary>
        /// Each output gets its own new controller from Controller().
        /// </summary>
        private API_Output Output() => Seed(new API_Output { UID = Guid.NewGuid(), Name = "Relay", ControllerUID = Controller().UID });

        private API_Site Site() =>
            Seed(new API_Site { UID = Guid.NewGuid(), Name = "Site", FirstWorkDayInWeek = "Sun", DefaultCardholderDagUIDs = "", DefaultCardholderLagUIDs = "" });

        /// <summary>
        /// Looks the root site up before adding it, because the database outlives a single test: a
        /// second add with the same fixed UID would clash with the row from an earlier test.
        /// </summary>
        private void SeedRootSite()
        {
            var root = Interface.Helpers.Constants.Guids.MultiSiteRootSiteUID;
            _api.Seed((db, j) =>
            {
                if (db.API_Sites.Find(root) == null)
                    db.Add(new API_Site { UID = root, Name = "Root", FirstWorkDayInWeek = "Sun", DefaultCardholderDagUIDs = "", DefaultCardholderLagUIDs = "" });
            });
        }

        // A cardholder of the root site, with its personal details and customized fields.
        private API_Cardholder Cardholder(byte[] photo = null)
        {
            // The root site must exist before the cardholder rows are written, since the
            // cardholder belongs to it.
            SeedRootSite();
            var group = Seed(new API_SecurityGroup { UID = Guid.NewGuid(), Name = "Group" });
            var type = Seed(new API_CardholderType { UID = Guid.NewGuid(), TypeName = "Staff" });
            var cardholder = new API_Cardholder { UID = Guid.NewGuid(), LastName = "Holder", SecurityGroupUID = group.UID, CardholderTypeUID = type.UID, Photo = photo };
            // The personal detail and customized field rows take the cardholder's own UID, and all
            // three are added in one Seed call.
            _api.Seed((db, j) => db.AddRange(cardholder,
                new API_CardholderPersonalDetail { UID = cardholder.UID }, new API_CardholderCustomizedField { UID = cardholder.UID }));
            return cardholder;
        }

        [Theory]
        [InlineData("StartAllPolling")]
        [InlineData("StopAllPolling")]
        public async Task SitePollingIsSentForTheSite(string action)
        {
            var site = Site();

            // The action name serves both as the route's bound action and, below, as the name of
            // the service call expected.
            var (status, body, log) = await Send(HttpMethod.Post, "api/API_Sites/RALNONO.API." + action, "{\"uid\":\"" + site.UID + "\"}");

            Assert.True(status == HttpStatusCode.OK, status + ": " + body);
            AssertCalled(log, "ISiteWebService." + action, "siteUID=" + site.UID);
        }

        [Fact]
        public async Task InitializeControllerSendsItsUid()
        {
            var controller = Controller();

            // A single uid is sent, and the server call receives it as a list of one,
            // "controllersUids=[uid]".
            var (status, body, log) = await Send(HttpMethod.Post, "api/API_Controllers/RALNONO.API.InitializeController", "{\"uid\":\"" + controller.UID + "\"}");

            Assert.True(status == HttpStatusCode.OK, status + ": " + body);
            AssertCalled(log, "IControllerWebService.InitializeControllersByUid", "controllersUids=[" + controller.UID + "]");
        }

        [Fact]
        public async Task FreeCommandIsSentToTheControllers()
        {
            var controller = Controller();

            // The command travels as an opaque hex string; the assertion only checks that it
            // arrives unchanged as hexaString.
            var (status, body, log) = await Send(HttpMethod.Post, "api/Diagnostic",
                "{\"ControllersUIDs\":[\"" + controller.UID + "\"],\"Command\":\"0A1B\"}");

            Assert.True(status == HttpStatusCode.OK, status + ": " + body);
            AssertCalled(log, "IDiagnosticWebService.SendFreeCommand", controller.UID.ToString(), "hexaString=0A1B");
        }

        [Theory]
        [InlineData("api/API_Outputs")]
        [InlineData("api/API_Outputs({0})")]
        public async Task OutputsAreReadWithTheirRelayStatus(string path)
        {
            var output = Output();

            // The {0} in the second row takes the output's UID; the first row has no placeholder
            // and reads the whole set.
            var (status, body, log) = await Send(HttpMethod.Get, string.Format(path, output.UID));

            Assert.True(status == HttpStatusCode.OK, status + ": " + body);
            // Reading outputs, as a list or one by key, also asks the server for the relay status
            // of that output.
            Assert.Contains(output.UID.ToString(), body);
            AssertCalled(log, "IDiagnosticScreenWebService.GetRelayStatus", output.UID.ToString());
        }

        [Fact]
        public async Task InputsAreReadWithTheirState()
        {
            // The input is attached to a new connected controller so it is read with its state.
            var input = Seed(new API_Input { UID = Guid.NewGuid(), Name = "Door contact", ControllerUID = Controller().UID });

            var (status, body, log) = await Send(HttpMethod.Get, "api/API_Inputs");

            Assert.True(status == HttpStatusCode.OK, status + ": " + body);
            Assert.Contains(input.UID.ToString(), body);
            AssertCalled(log, "IDiagnosticScreenWebService.GetInputStatus", input.UID.ToString());
        }

        [Theory]
        [InlineData("Activate", ",\"period\":0", "AlwaysActivated", "time=0")]
        [InlineData("Activate", ",\"period\":9", "ActivateDuringSpecificTime", "time=9")]
        [InlineData("Deactivate", "", "AlwaysDeactivated", "time=0")]
        [InlineData("ReturnToNormal", "", "Normal", "time=0")]
        public async Task RelayCommandIsSentForTheOutputs(string action, string period, string relayControlType, string time)
        {
            var output = Output();

            // A row's period, when given, is spliced into the JSON after the uids list. Traced:
            // Activate with period 0 is sent as AlwaysActivated with time=0, with period 9 as
            // ActivateDuringSpecificTime with time=9; Deactivate and ReturnToNormal carry no
            // period and arrive with time=0.
            var (status, body, log) = await Send(HttpMethod.Post, "api/API_Outputs/RALNONO.API." + action,
                "{\"uids\":[\"" + output.UID + "\"]" + period + "}");

            Assert.True(status == HttpStatusCode.OK, status + ": " + body);
            AssertCalled(log, "IDiagnosticWebService.SendRelaysActionsFromUIDs", "uids=[" + output.UID + "]", "relayControlType=" + relayControlType, time);
        }

        [Theory]
        [InlineData("ActivateAllReaders", "AlwaysActivated")]
        [InlineData("DeactivateAllReaders", "AlwaysDeactivated")]
        [InlineData("ReturnToNormalAllReaders", "Normal")]
        public async Task ReaderRelayCommandIsSentForTheReadersOutputs(string action, string relayControlType)
        {
            // Every reader's outputs are commanded: only this test's reader stays.
            _api.Seed((db, j) => db.API_Readers.RemoveRange(db.API_Readers));
            // Seeded after the clearing, so this reader's output is the only one left to command.
            var output = Output();
            Seed(new API_Reader { UID = Guid.NewGuid(), Name = "Gate", FirstOutputUID = output.UID });

            var (status, body, log) = await Send(HttpMethod.Post, "api/API_Outputs/RALNONO.API." + action);

            Assert.True(status == HttpStatusCode.OK, status + ": " + body);
            // The expected "uids=[" + UID + "]" opens and closes around the one UID, so the list
            // must hold exactly this output.
            AssertCalled(log, "IDiagnosticWebService.SendRelaysActionsFromUIDs", "uids=[" + output.UID + "]", "relayControlType=" + relayControlType);
        }

        [Theory]
        [InlineData("OpenAllDoorRelays", null, "AlwaysActivated", "delay=0")]
        [InlineData("ReturnToNormalAllDoorRelays", null, "Normal", "delay=0")]
        [InlineData("OpenAllDoorRelaysWithPeriod", "{\"period\":7}", "ActivateDuringSpecificTime", "delay=7")]
        public async Task AllDoorRelaysCommandIsSent(string action, string json, string relayActionType, string delay)
        {
            // No rows are seeded: the command covers all door relays. Two rows send no body at
            // all, and the third sends period 7, which arrives as delay=7 with
            // ActivateDuringSpecificTime.
            var (status, body, log) = await Send(HttpMethod.Post, "api/API_Outputs/RALNONO.API." + action, json);

            Assert.True(status == HttpStatusCode.OK, status + ": " + body);
            AssertCalled(log, "IDiagnosticWebService.ActivateAllRelays", "relayActionType=" + relayActionType, delay);
        }

        [Theory]
        [InlineData("API_Inputs", "AcknowledgeInput", API_LogEventTypeAlarm.StartOfAlarmImmediate, "AcknowledgeAlarmForInput", "")]
        [InlineData("API_Inputs", "ConfirmInput", API_LogEventTypeAlarm.Acknowledge, "ConfirmAlarmForInput", "description=Checked")]
        [InlineData("API_AlarmStates", "AcknowledgeAlarm", API_LogEventTypeAlarm.StartOfAlarmImmediate, "AcknowledgeAlarmForInput", "")]
        [InlineData("API_AlarmStates", "ConfirmAlarm", API_LogEventTypeAlarm.Acknowledge, "ConfirmAlarmForInput", "description=Checked")]
        public async Task AlarmOfAnInputIsAcknowledgedOrConfirmed(string set, string action, API_LogEventTypeAlarm lastEvent, string call, string description)
        {
            // The input's last event is set per row: StartOfAlarmImmediate for the acknowledge
            // rows and Acknowledge for the confirm rows.
            var input = Seed(new API_Input { UID = Guid.NewGuid(), Name = "Window", ControllerUID = Controller().UID, LastEventType = lastEvent });
            var alarm = Seed(new API_AlarmState { UID = Guid.NewGuid(), InputUID = input.UID });
            // The request names either the input or the alarm state, yet both routes must reach
            // the server with the input's UID.
            var uid = set == "API_Inputs" ? input.UID : alarm.UID;

            var (status, body, log) = await Send(HttpMethod.Post, "api/" + set + "/RALNONO.API." + action,
                "{\"uid\":\"" + uid + "\"" + (description == "" ? "" : ",\"description\":\"Checked\"") + "}");

            Assert.True(status == HttpStatusCode.OK, status + ": " + body);
            AssertCalled(log, "IAlarmStateWebService." + call, "inputUID=" + input.UID, description);
        }

        [Theory]
        [InlineData("API_Inputs", "ConfirmAll")]
        [InlineData("API_Inputs", "AcknowledgeAll")]
        [InlineData("API_AlarmStates", "ConfirmAll")]
        [InlineData("API_AlarmStates", "AcknowledgeAll")]
        public async Task AllAlarmsAreConfirmedOrAcknowledged(string set, string action)
        {
            // One alarm state is left unacknowledged, so there is at least one alarm for the bulk
            // action.
            Seed(new API_AlarmState { UID = Guid.NewGuid(), IsAcknowledged = false });

            var (status, body, log) = await Send(HttpMethod.Post, "api/" + set + "/RALNONO.API." + action);

            Assert.True(status == HttpStatusCode.OK, status + ": " + body);
            // Both entity sets map to the same service call, named after the action; only the
            // presence of the userUID argument is checked.
            AssertCalled(log, "IAlarmStateWebService." + action, "userUID=");
        }

        [Fact]
        public async Task InputIsBypassed()
        {
            var input = Seed(new API_Input { UID = Guid.NewGuid(), Name = "Hall", ControllerUID = Controller().UID });

            // bypass true reaches the server as "bypass=True", the boolean's .NET text form.
            var (status, body, log) = await Send(HttpMethod.Post, "api/API_Inputs/RALNONO.API.BypassInput", "{\"uid\":\"" + input.UID + "\",\"bypass\":true}");

            Assert.True(status == HttpStatusCode.OK, status + ": " + body);
            AssertCalled(log, "IInputWebService.BypassInput", "inputUID=" + input.UID, "bypass=True");
        }

        [Theory]
        [InlineData("AcknowledgeAlarmZone", "", "IAlarmZoneWebService.AcknowledgeAlarmZone", "alarmZoneUID=")]
        [InlineData("ArmAlarmZone", ",\"armType\":\"ArmConstantly\",\"period\":0,\"isMinute\":false", "IAlarmZoneWebService.ArmDisarmAlarmZones", "alarmZoneActionType=ArmConstantly")]
        [InlineData("ArmAlarmZone", ",\"armType\":\"ArmForDuration\",\"period\":5,\"isMinute\":true", "IAlarmZoneWebService.ArmDisarmAlarmZones", "minuteDuration=5")]
        [InlineData("DisarmAlarmZone", ",\"disarmType\":\"DisarmForDuration\",\"period\":30,\"isMinute\":false", "IAlarmZoneWebService.ArmDisarmAlarmZones", "secondDuration=30")]
        [InlineData("ReturnAlarmZoneToWeeklyProgram", "", "IAlarmZoneWebService.ReturnToWeeklyProgram", "alarmZoneUIDs=[")]
        public async Task AlarmZoneCommandIsSent(string action, string parameters, string call, string sent)
        {
            // The zone is seeded in alarm and with a weekly program UID, so acknowledging it and
            // returning it to its program both have something to act on.
            var zone = Seed(new API_AlarmZone
            {
                UID = Guid.NewGuid(), Name = "Zone", AlarmStatus = API_AlarmStatus.StartOfAlarmImmediate, WeeklyProgramUID = Guid.NewGuid()
            });

            // Row parameters are spliced in after the uid. Traced: ArmForDuration with period 5
            // and isMinute true arrives as minuteDuration=5, and DisarmForDuration with period 30
            // and isMinute false as secondDuration=30.
            var (status, body, log) = await Send(HttpMethod.Post, "api/API_AlarmZones/RALNONO.API." + action, "{\"uid\":\"" + zone.UID + "\"" + parameters + "}");

            Assert.True(status == HttpStatusCode.OK, status + ": " + body);
            // The zone's UID is checked apart from the argument name, since it may sit inside a
            // list such as alarmZoneUIDs=[...].
            AssertCalled(log, call, sent, zone.UID.ToString());
        }

        [Fact]
        public async Task ManualEventIsFired()
        {
            var manualEvent = Seed(new API_ManualEvent { UID = Guid.NewGuid(), Name = "Fire drill" });

            // The API's ActivateManualEvent action is carried out by the server's FireManualEvent
            // call.
            var (status, body, log) = await Send(HttpMethod.Post, "api/API_ManualEvents/RALNONO.API.ActivateManualEvent", "{\"uid\":\"" + manualEvent.UID + "\"}");

            Assert.True(status == HttpStatusCode.OK, status + ": " + body);
            AssertCalled(log, "IManualEventWebService.FireManualEvent", "UID=" + manualEvent.UID);
        }

        [Theory]
        [InlineData("Logout", "", "Logout", "operationData=null")]
        [InlineData("Login", ",\"username\":\"guard\",\"password\":\"pw\"", "Login", "<UserName>guard</UserName>")]
        [InlineData("BringToFront", "", "BringToFront", "operationData=null")]
        [InlineData("Close", ",\"period\":3,\"periodType\":\"Minutes\"", "Close", "<PeriodBeforeClose>3</PeriodBeforeClose>")]
        [InlineData("DisplayMessage", ",\"message\":\"Hello\",\"title\":\"Note\"", "DisplayMessage", "<Message>Hello</Message>")]
        [InlineData("PlaySound", ",\"soundCode\":4", "PlaySound", "<SoundCode>4</SoundCode>")]
        [InlineData("OpenWindow", ",\"windowData\":{\"Window\":\"Diagnostics\"}", "OpenWindow", "Diagnostics")]
        public async Task GuiOperationIsSentToTheWorkstations(string action, string parameters, string operation, string data)
        {
            // Every row targets workstation WS-1. Operations without parameters (Logout,
            // BringToFront) send "operationData=null"; the others send their data as XML elements,
            // so a Login username of guard is checked as <UserName>guard</UserName>.
            var (status, body, log) = await Send(HttpMethod.Post, "api/API_Workstations/RALNONO.API." + action, "{\"workstations\":[\"WS-1\"]" + parameters + "}");

            Assert.True(status == HttpStatusCode.OK, status + ": " + body);
            AssertCalled(log, "ISoftwareWebService.ExecuteGuiOperation", "operationsType=" + operation, "workstations=[WS-1]", data);
        }

        [Fact]
        public async Task EventIsLoggedThroughTheServer()
        {
            // The log type is given by name in the request and checked on the server side as the
            // number eventType=6.
            var (status, body, log) = await Send(HttpMethod.Post, "api/API_Workstations/RALNONO.API.LogIntoEventsLog",
                "{\"workstations\":[\"WS-1\"],\"logData\":\"Door left open\",\"logType\":\"Alarm\"}");

            Assert.True(status == HttpStatusCode.OK, status + ": " + body);
            AssertCalled(log, "ISoftwareWebService.AddGeneralEvent", "logData=Door left open", "eventType=6");
        }

        [Theory]
        [InlineData("api/API_Workstations", "ISoftwareWebService.GetWorkstations")]
        [InlineData("api/API_Workstations/RALNONO.API.GetAvailableSounds()", "ISoftwareWebService.GetAllAvailableSoundsCodes")]
        public async Task WorkstationsAndSoundsAreReadFromTheServer(string path, string call)
        {
            // Plain reads, with no body and no seeded rows; each one must still reach the named
            // server call.
            var (status, body, log) = await Send(HttpMethod.Get, path);

            Assert.True(status == HttpStatusCode.OK, status + ": " + body);
            AssertCalled(log, call);
        }

        [Fact]
        public async Task OptionsAreReadByKeys()
        {
            // The keys array reaches the server as a list, "keys=[AllowDuplicateName]".
            var (status, body, log) = await Send(HttpMethod.Post, "api/GetOptionsByKeys", "{\"keys\":[\"AllowDuplicateName\"]}");

            Assert.True(status == HttpStatusCode.OK, status + ": " + body);
            AssertCalled(log, "ISoftwareWebService.GetOptionsValues", "keys=[AllowDuplicateName]");
        }

        [Fact]
        public async Task LicenceOfWebClientsIsRefused()
        {
            // Marked by hand because this request goes through CreateClient, not the BasicClient
            // that Send uses.
            var mark = _api.Ralnono.Mark();

            var response = await _api.CreateClient().GetAsync("api/License/GetCurrentUsersCount");

            Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
            Assert.Contains("No license for web clients", await response.Content.ReadAsStringAsync());
            // Checked with a plain Contains rather than AssertCalled, since the user suffix is not
            // expected on this line.
            Assert.Contains("ILicenseService.GetFeatureLimitAndState feature=WebClients", _api.Ralnono.Since(mark));
        }

        [Fact]
        public async Task CardIsCreated()
        {
            // A create answers 201 Created and echoes the new card, so the code shows up both in
            // the body and in the XML the server received.
            var (status, body, log) = await Send(HttpMethod.Post, "api/API_Cards", "{\"CardCode\":\"7A7A01\",\"Status\":\"Free\"}");

            Assert.True(status == HttpStatusCode.Created, status + ": " + body);
            Assert.Contains("7A7A01", body);
            AssertCalled(log, "ICardWebService.InsertCards", "<CardCode>7A7A01</CardCode>");
        }

        [Theory]
        [InlineData("DELETE", null, "ICardWebService.DeleteCards", "<CardCode>")]
        [InlineData("PATCH", "{\"Description\":\"Spare\"}", "ICardWebService.UpdateOneCardForAPI", "<Description>Spare</Description>")]
        public async Task CardIsDeletedOrPatched(string method, string json, string call, string sent)
        {
            // The code is ten hex characters cut from a new GUID, so cards seeded by different
            // tests never share one.
            var card = Seed(new API_Card { UID = Guid.NewGuid(), CardCode = Guid.NewGuid().ToString("N").Substring(0, 10) });

            // The verb comes from the row; DELETE sends no body, and PATCH sends only the changed
            // description.
            var (status, body, log) = await Send(new HttpMethod(method), "api/API_Cards(" + card.UID + ")", json);

            // Both verbs answer 204 No Content; the server call must name the card's UID along
            // with the row's expected XML.
            Assert.True(status == HttpStatusCode.NoContent, status + ": " + body);
            AssertCalled(log, call, card.UID.ToString(), sent);
        }

        // The server writes the new cardholder's rows (as the stand-in does), which the API reads back: each of
        // two created one after the other is stored with its card and its personal details.
        [Theory]
        [InlineData("api/API_Cardholders", "{0}")]
        [InlineData("api/API_Cardholders/RALNONO.API.CreateFullCardholder", "{{\"cardholder\":{0}}}")]
        public async Task CardholderIsCreated(string path, string payload)
        {
            // One site and one type serve both creations in the loop.
            var site = Site();
            var type = Seed(new API_CardholderType { UID = Guid.NewGuid(), TypeName = "Staff" });
            // Two rounds, so the second creation also succeeds and is read back separately, not
            // only the first.
            for (int i = 0; i < 2; i++)
            {
                // A unique last name and card code per round let the assertions tell the two
                // creations apart.
                var name = "Newcomer" + Guid.NewGuid().ToString("N");
                var code = Guid.NewGuid().ToString("N").Substring(0, 10);
                var cardholder = "{\"LastName\":\"" + name + "\",\"OwnerSiteUID\":\"" + site.UID + "\",\"CardholderTypeUID\":\"" + type.UID +
                    "\",\"cards\":[{\"CardCode\":\"" + code + "\"}]}";

                // The second row's payload wraps the cardholder as {"cardholder":...}; its braces
                // are doubled because string.Format turns {{ into {.
                var (status, body, log) = await Send(HttpMethod.Post, path, string.Format(payload, cardholder));

                Assert.True(status == HttpStatusCode.Created, status + ": " + body);
                AssertCalled(log, "ICardholderWebService.InsertCardholders", "<LastName>" + name + "</LastName>", "<CardCode>" + code + "</CardCode>");
                var root = JsonDocument.Parse(body).RootElement;
                // The stored row, or (CreateFullCardholder) the new UID alone.
                var uid = (root.TryGetProperty("value", out var uids) ? uids[0] : root.GetProperty("uid")).GetString();
                // The UID read from the answer must find the personal details row that was written
                // for it.
                Assert.Contains(uid, (await Send(HttpMethod.Get, "api/API_CardholderPersonalDetails(" + uid + ")")).Body);
                // The card sent inside the cardholder must be stored against that cardholder's
                // UID.
                Assert.Contains(code, (await Send(HttpMethod.Get, "api/API_Cards?$filter=cardholderUID eq " + uid)).Body);
            }
        }

        [Theory]
        [InlineData("", "ICardholderWebService.RemoveAndDeleteCardholders")]
        [InlineData("?archive=true", "ICardholderWebService.ArchiveCardholders")]
        public async Task CardholderIsDeletedOrArchived(string query, string call)
        {
            // A full cardholder with its root site, security group and type, so delete and archive
            // both find every row they need.
            var cardholder = Cardholder();

            // Only the query string differs: "?archive=true" switches the call from delete to
            // archive.
            var (status, body, log) = await Send(HttpMethod.Delete, "api/API_Cardholders(" + cardholder.UID + ")" + query);

            Assert.True(status == HttpStatusCode.NoContent, status + ": " + body);
            AssertCalled(log, call, cardholder.UID.ToString());
        }

        /// <summary>
        /// Base64 photo stored on the seeded cardholder; rows that do not send a photo expect these
        /// same bytes back afterwards.
        /// </summary>
        private const string StoredPhoto = "/9j/AA==";

        // The Bridge reads the cardholder (with its photo) from the server, lays the change over it and sends it
        // back, and the server writes it: the API reads the change.
        [Theory]
        [InlineData("PATCH", "api/API_Cardholders({0})", "{{\"FirstName\":\"Ann\",\"Photo\":\"/9j/4AAQSkZJRg==\",\"AccessGroupUIDs\":\"{2};\",\"CardholderTypeUID\":\"{1}\"}}", "Ann", "{2};", "/9j/4AAQSkZJRg==")]
        [InlineData("POST", "api/API_Cardholders/RALNONO.API.UpdateFullCardholder", "{{\"uid\":\"{0}\",\"cardholder\":{{\"LastName\":\"Renamed\",\"Photo\":\"/9j/4AAQSkZJRg==\",\"CardholderTypeUID\":\"{1}\"}}}}", "Renamed", "", "/9j/4AAQSkZJRg==")]
        [InlineData("PATCH", "api/API_CardholderPersonalDetails({0})", "{{\"Email\":\"ann@example.org\"}}", "ann@example.org", "", StoredPhoto)]
        [InlineData("PATCH", "api/API_CardholderCustomizedFields({0})", "{{\"CF_StringField_1\":\"Blue\"}}", "Blue", "", StoredPhoto)]
        public async Task CardholderIsPatched(string method, string path, string json, string changed, string accessGroups, string photo)
        {
            // The stored photo is decoded to bytes for seeding, so it can be compared byte for
            // byte later.
            var cardholder = Cardholder(Convert.FromBase64String(StoredPhoto));
            // A door access group owned by the root site, whose UID the first row assigns to the
            // cardholder.
            var group = Seed(new API_AccessGroup
            {
                UID = Guid.NewGuid(), Name = "Door", AccessGroupType = API_AccessGroupType.Door, OwnerSiteUID = Interface.Helpers.Constants.Guids.MultiSiteRootSiteUID
            });
            // Format arguments for path and JSON: {0} is the cardholder UID, {1} its type UID, {2}
            // the access group UID.
            var values = new object[] { cardholder.UID, cardholder.CardholderTypeUID, group.UID };

            var (status, body, log) = await Send(new HttpMethod(method), string.Format(path, values), string.Format(json, values));
            // The POST route carries no key, so its result is read back from API_Cardholders by
            // UID; the PATCH rows read their own path.
            var (_, read, _) = await Send(HttpMethod.Get, string.Format(method == "POST" ? "api/API_Cardholders({0})" : path, values));

            Assert.True(status == HttpStatusCode.NoContent, status + ": " + body);
            AssertCalled(log, "ICardholderWebService.UpdateCardholder", "uid=" + cardholder.UID);
            // The changed value is checked with its surrounding quotes, as a whole JSON string
            // value.
            Assert.Contains("\"" + changed + "\"", read);
            // Rows with no access groups pass "", which any body contains; the first row expects
            // "{2};", that is the group UID followed by a semicolon.
            Assert.Contains(string.Format(accessGroups, values), read);
            // The photo is fetched from the Photos route and compared as bytes, so a new photo
            // must replace the stored one and the other rows must leave it as it was.
            Assert.Equal(Convert.FromBase64String(photo), await _api.CreateClient().GetByteArrayAsync("Photos/" + cardholder.UID));
        }

        [Fact]
        public async Task PatchOfAnUnknownCardholderIsNotFound()
        {
            // A fresh GUID names no seeded cardholder.
            var (status, body, log) = await Send(HttpMethod.Patch, "api/API_Cardholders(" + Guid.NewGuid() + ")", "{\"FirstName\":\"Nobody\"}");

            Assert.True(status == HttpStatusCode.NotFound, status + ": " + body);
            // No cardholder service call at all may appear in the log, so the lookup must fail
            // before the server is called.
            Assert.DoesNotContain("ICardholderWebService", log);
        }

        [Fact]
        public async Task ScheduledMagIsCreated()
        {
            var cardholder = Cardholder();

            // The new entry takes the cardholder's own security group as its scheduled group.
            var (status, body, log) = await Send(HttpMethod.Post, "api/API_ScheduledMAGs",
                "{\"CardholderUID\":\"" + cardholder.UID + "\",\"ScheduledSecurityGroupUID\":\"" + cardholder.SecurityGroupUID + "\"}");

            Assert.True(status == HttpStatusCode.Created, status + ": " + body);
            // The answer uses camel-cased property names, so the echoed group is matched as
            // "scheduledSecurityGroupUID".
            Assert.Contains("\"scheduledSecurityGroupUID\":\"" + cardholder.SecurityGroupUID + "\"", body);
            AssertCalled(log, "IScheduledMagWebService.InsertScheduledMagsFromApi", cardholder.UID.ToString(), "forceDownload=False");
        }

        [Theory]
        [InlineData("PATCH", "{\"FromDateValid\":\"2030-01-01T00:00:00Z\"}", "IScheduledMagWebService.UpdateScheduledMagsFromApi", "<FromDateValid>2030-01-01")]
        [InlineData("DELETE", null, "IScheduledMagWebService.DeleteScheduledMagsFromApi", "<ScheduledMAG ")]
        public async Task ScheduledMagIsPatchedOrDeleted(string method, string json, string call, string sent)
        {
            // Each test seeds its own cardholder for the scheduled entry.
            var mag = Seed(new API_ScheduledMAG { UID = Guid.NewGuid(), CardholderUID = Cardholder().UID });

            var (status, body, log) = await Send(new HttpMethod(method), "api/API_ScheduledMAGs(" + mag.UID + ")", json);

            Assert.True(status == HttpStatusCode.NoContent, status + ": " + body);
            // Both verbs must name the entry's UID; DELETE is matched on the opening of its
            // ScheduledMAG XML element.
            AssertCalled(log, call, mag.UID.ToString(), sent);
        }

        [Fact]
        public async Task ScheduledAdditionalReaderIsCreated()
        {
            var cardholder = Cardholder();
            // A reader seeded with no outputs is enough for a scheduled entry to point to.
            var reader = Seed(new API_Reader { UID = Guid.NewGuid(), Name = "Side door" });

            var (status, body, log) = await Send(HttpMethod.Post, "api/API_ScheduledAdditionalReaders",
                "{\"CardholderUID\":\"" + cardholder.UID + "\",\"ReaderUID\":\"" + reader.UID + "\"}");

            Assert.True(status == HttpStatusCode.Created, status + ": " + body);
            Assert.Contains("\"readerUID\":\"" + reader.UID + "\"", body);
            AssertCalled(log, "IScheduledAdditionalReaderWebService.InsertScheduledAdditionalReadersFromApi", reader.UID.ToString(), "forceDownload=False");
        }

        // A patch answers 201 with the UID that the server names in an Info message; the stand-in names none.
        [Theory]
        [InlineData("PATCH", "{\"FromDateValid\":\"2030-01-01T00:00:00Z\"}", HttpStatusCode.BadRequest, "UpdateScheduledAdditionalReadersFromApi", "<FromDateValid>2030-01-01")]
        [InlineData("DELETE", null, HttpStatusCode.NoContent, "DeleteScheduledAdditionalReadersFromApi", "<ScheduledAdditionalReader ")]
        public async Task ScheduledAdditionalReaderIsPatchedOrDeleted(string method, string json, HttpStatusCode expected, string call, string sent)
        {
            var reader = Seed(new API_Reader { UID = Guid.NewGuid(), Name = "Back door" });
            // The scheduled entry links a new cardholder to the reader seeded just above.
            var scheduled = Seed(new API_ScheduledAdditionalReader { UID = Guid.NewGuid(), CardholderUID = Cardholder().UID, ReaderUID = reader.UID });

            var (status, body, log) = await Send(new HttpMethod(method), "api/API_ScheduledAdditionalReaders(" + scheduled.UID + ")", json);

            Assert.True(status == expected, status + ": " + body);
            // Whatever the expected status, the server call is still made with the entry's UID and
            // the sent XML.
            AssertCalled(log, "IScheduledAdditionalReaderWebService." + call, scheduled.UID.ToString(), sent);
        }

        // The status alone: the test server breaks off the body when the Bridge closes its faulted channel on disposal.
        [Theory]
        [InlineData("POST", "api/API_Cards", "{{\"CardCode\":\"5E5E02\",\"Status\":\"Free\"}}")]
        [InlineData("GET", "api/API_Outputs({0})", null)]
        [InlineData("POST", "api/API_Cardholders", "{{\"LastName\":\"Offline\",\"OwnerSiteUID\":\"{1}\",\"CardholderTypeUID\":\"{2}\"}}")]
        public async Task UnreachableServerAnswers503(string method, string path, string json)
        {
            var output = Output();
            var site = Site();
            var type = Seed(new API_CardholderType { UID = Guid.NewGuid(), TypeName = "Staff" });
            // Only the GET row has a {0}; the POST rows' JSON is formatted with output, site and
            // type UIDs, and the card row's doubled braces come out as single ones.
            var request = new HttpRequestMessage(new HttpMethod(method), string.Format(path, output.UID));
            if (json != null)
                request.Content = new StringContent(string.Format(json, output.UID, site.UID, type.UID), Encoding.UTF8, "application/json");
            _api.Ralnono.Stop();
            try
            {
                // ResponseHeadersRead returns as soon as the headers arrive, so the status can be
                // checked without waiting for the body.
                var response = await _api.BasicClient().SendAsync(request, HttpCompletionOption.ResponseHeadersRead);

                Assert.Equal(HttpStatusCode.ServiceUnavailable, response.StatusCode);
            }
            finally
            {
                _api.Ralnono.Start();
            }
        }
    }
}
