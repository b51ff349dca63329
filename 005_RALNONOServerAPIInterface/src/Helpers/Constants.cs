/*
 * Shared constants: a page size and top limit of 50, option key strings, a fixed root site GUID
 * and key names used for WCF data.
 */
using System;

namespace RALNONO.Server.API.Interface.Helpers
{
    public static class Constants
    {
        /// <summary>
        /// PageSize and MaxTop are both 50 but are separate constants, so each can change alone.
        /// </summary>
        public const int PageSize = 50;
        public const int MaxTop = 50;
        public static class Strings
        {
            public static readonly string Options_UniqueCardholderNumberRequired = "UniqueCardholderNumberRequired";
            public static readonly string Options_CardholdersOptions = "CardholdersOptions";
        }
        public static class Guids
        {
            /// <summary>
            /// Static readonly, so it is parsed once when Guids is first used.
            /// </summary>
            public static readonly Guid MultiSiteRootSiteUID = Guid.Parse("11111111-1111-1111-1111-111111111111");
        }
        /// <summary>
        /// Const strings, so their values are compiled into any calling assembly.
        /// </summary>
        public static class WcfKeys
        {
            public const string UserName = "username";
            public const string Workstation = "workstation";
            public const string UserUID = "user_id";
            public const string UID = "_id";
        }
    }
}
