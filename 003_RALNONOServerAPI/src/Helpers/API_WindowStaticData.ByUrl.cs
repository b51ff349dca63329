/*
 * Holds a URL and two optional callbacks on Am8ApiDbContext: one checks a Guid, the other maps an
 * API key to a Guid or null. All fields are readonly.
 */
using RALNONO.Server.API.DAL;
using System;

namespace RALNONO.Server.API.Helpers
{
    public class API_WindowStaticData
    {
        /// <summary>
        /// This overload leaves NeedGuidSync at its false initializer, while the other defaults
        /// sync to true. A call with only a URL therefore resolves to the second overload and gets
        /// true.
        /// </summary>
        public API_WindowStaticData(string url, Func<Am8ApiDbContext, Guid, bool> validateGuid, Func<Am8ApiDbContext, string, Guid?> getGuidByApiKey)
        {
            Url = url;
            ValidateGuid = validateGuid;
            GetGuidByApiKey = getGuidByApiKey;
        }

        public API_WindowStaticData(string url, bool sync = true, Func<Am8ApiDbContext, Guid, bool> validateGuid = null, Func<Am8ApiDbContext, string, Guid?> getGuidByApiKey = null)
        {
            Url = url;
            ValidateGuid = validateGuid;
            GetGuidByApiKey = getGuidByApiKey;
            NeedGuidSync = sync;
        }

        public readonly string Url;
        public readonly Func<Am8ApiDbContext, Guid, bool> ValidateGuid;
        public readonly Func<Am8ApiDbContext, string, Guid?> GetGuidByApiKey;
        public readonly bool NeedGuidSync = false;
    }
}
