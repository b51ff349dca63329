/*
 * Holds a fixed table from each API_Windows value to that window's API_WindowStaticData, and looks
 * entries up by window. An entry always has a name string. Some entries also have a Guid existence
 * check against one database table, an ApiKey-to-UID resolver, or both. A few also pass a boolean
 * flag. Callers get the stored instance itself. A window that is not in the table gives null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALNONO.Server.API.DAL;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Entities.Enums;

namespace RALNONO.Server.API.Helpers
{
    /// <summary>
    /// Its only state is the static lookup table. It is built once when the class is first used and
    /// is never changed afterwards.
    /// </summary>
    public class OpenWindowsHelpers
    {
        /// <summary>
        /// Looks the window up in the static table and returns the stored entry, so every call for
        /// the same window gets the same object.
        /// </summary>
        public static API_WindowStaticData GetWindowInternalDataByWindow(Interface.Entities.Enums.API_Windows window)
        {
            // A null result means the window is not in the table. Callers must handle null before
            // reading any entry data.
            if (!_windowsDictionary.ContainsKey(window))
            {
                return null;
            }
            // The key is known to be present at this point, so the indexer cannot throw.
            return _windowsDictionary[window];
        }

        /// <summary>
        /// Entries with a "Controller" suffix reuse the name of their base window but check and
        /// resolve against API_Controllers instead of the item's own table. For example,
        /// ReaderProperties looks in API_Readers while ReaderPropertiesController looks in
        /// API_Controllers. Resolvers return null through ?. when no row has the given ApiKey. A
        /// null resolver means the entry has no ApiKey lookup. AreaVideoSecurity shares the
        /// "AreaRollCall" name with AreaReport but adds an area existence check.
        /// </summary>
        private static Dictionary<API_Windows, API_WindowStaticData> _windowsDictionary =
            new Dictionary<API_Windows, API_WindowStaticData>()
            {
                {API_Windows.CardHolderData, new API_WindowStaticData("SecurityCenter")},
                {API_Windows.EventViewer, new API_WindowStaticData("")},
                {API_Windows.AreaSecurity, new API_WindowStaticData("AZSecurity")},
                {API_Windows.EventHistoryReal, new API_WindowStaticData("EventLog")},
                {API_Windows.AreaReport, new API_WindowStaticData("AreaRollCall")},
                {API_Windows.AreaVideoSecurity, new API_WindowStaticData("AreaRollCall", (context, guid) => context.API_Areas.Any(c => c.UID == guid), null)},
                {API_Windows.CardHolderDetails, new API_WindowStaticData("CardholderDetails", (context, guid) => context.API_Cardholder.Any(c => c.UID == guid), null)},
                {API_Windows.Diagnostics, new API_WindowStaticData("Diagnostic")},
                {API_Windows.Display, new API_WindowStaticData("DisplayPhoto")},
                {API_Windows.ControllerZones, new API_WindowStaticData("Zones", (context, guid) => context.API_Controllers.Any(c => c.UID == guid), null)},
                {API_Windows.GlobalEventReport, new API_WindowStaticData("EventHistory")},
                {API_Windows.Report, new API_WindowStaticData("T&ARollCall")},
                {API_Windows.EventLog, new API_WindowStaticData("DisplayEvents")},
                {API_Windows.VideoSecurity, new API_WindowStaticData("VideoSecurity")},
                {API_Windows.TimeReport, new API_WindowStaticData("TimeAttendance")},
                {API_Windows.TimeAndAttendance, new API_WindowStaticData("")},
                {API_Windows.LicenseAgreement, new API_WindowStaticData("License")},
                {API_Windows.AlarmZoneSetup, new API_WindowStaticData("AlarmZoneSetup",true, (context, guid) => context.API_AlarmZones.Any(c => c.UID == guid), null)},
                {API_Windows.ControllerProperties, new API_WindowStaticData("ControllerProperties",true, (context, guid) => context.API_Controllers.Any(c => c.UID == guid), (context,s) => context.API_Controllers.FirstOrDefault(c => c.ApiKey == s)?.UID)},
                {API_Windows.SiteProperties, new API_WindowStaticData("SiteProperties",true, (context, guid) => context.API_Sites.Any(c => c.UID == guid), null)},
                {API_Windows.ReaderProperties, new API_WindowStaticData("Reader", (context, guid) => context.API_Readers.Any(c => c.UID == guid), (context, s) => context.API_Readers.FirstOrDefault(c => c.ApiKey == s)?.UID)},
                {API_Windows.ReaderPropertiesController, new API_WindowStaticData("Reader", (context, guid) => context.API_Controllers.Any(c => c.UID == guid), (context, s) => context.API_Controllers.FirstOrDefault(c => c.ApiKey == s)?.UID)},
                {API_Windows.OutputProperties, new API_WindowStaticData("Output" , (context, guid) => context.Api_Outputs.Any(c => c.UID == guid), (context, s) => context.Api_Outputs.FirstOrDefault(c => c.ApiKey == s)?.UID)},
                {API_Windows.OutputPropertiesController, new API_WindowStaticData("Output" , (context, guid) => context.API_Controllers.Any(c => c.UID == guid), (context, s) => context.API_Controllers.FirstOrDefault(c => c.ApiKey == s)?.UID)},
                {API_Windows.InputProperties, new API_WindowStaticData("Input" , (context, guid) => context.API_Inputs.Any(c => c.UID == guid), (context, s) => context.API_Inputs.FirstOrDefault(c => c.ApiKey == s)?.UID)},
                {API_Windows.InputPropertiesController, new API_WindowStaticData("Input" , (context, guid) => context.API_Controllers.Any(c => c.UID == guid), (context, s) => context.API_Controllers.FirstOrDefault(c => c.ApiKey == s)?.UID)},
                {API_Windows.NetworkProperties, new API_WindowStaticData("NetworkProperties", true,  (context, guid) => context.API_Networks.Any(c => c.UID == guid), (context, s) => context.API_Networks.FirstOrDefault(c => c.ApiKey == s)?.UID)},
                {API_Windows.LocalReflex, new API_WindowStaticData("LocalReflex", (context, guid) => context.API_LocalReflexes.Any(c => c.UID == guid), null)},
                {API_Windows.LocalReflexController, new API_WindowStaticData("LocalReflex", (context, guid) => context.API_Controllers.Any(c => c.UID == guid), (context, s) => context.API_Controllers.FirstOrDefault(c => c.ApiKey == s)?.UID)},
            };

    }
}
