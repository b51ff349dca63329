using RALNONO.Server.API.DAL;
using System;

namespace RALNONO.Server.API.Helpers
{
    /// <summary>
    /// Describes access rules for one screen: its name, whether it is read-only, and optional
    /// delegates that check a UID or resolve a UID from an API key.
    /// </summary>
    public class API_WindowStaticData
    {
        /// <summary>
        /// Check that user can read/write screen
        /// </summary>
        public string ScreenName { get; set; }
        /// <summary>
        /// Defaults to writable unless a constructor taking readOnly sets it.
        /// </summary>
        public bool IsReadOnly { get; set; } = false;
        public Func<Am8ApiDbContext, Guid, bool> IsUidValidFunc { get; set; }

        // For Get and Head methods, we need to get UID from Key. 
        // Key is not alwyas primary key in the table, sometimes it`s a pair with PartitionId (for example Cameras)
        public Func<Am8ApiDbContext, string, Guid?> GetUIDByApiKeyFunc { get; set; }

        /// <summary>
        /// The constructors chain down to the one that takes only the name. Delegates left unset
        /// stay null, so callers must check them before invoking.
        /// </summary>
        public API_WindowStaticData(string screenName, Func<Am8ApiDbContext, Guid, bool> isValidFunc, Func<Am8ApiDbContext, string, Guid?> getUIdByApiKeyFunc = null): this (screenName)
        {
            IsUidValidFunc = isValidFunc;
            GetUIDByApiKeyFunc = getUIdByApiKeyFunc;
        }

        public API_WindowStaticData(string screenName, bool readOnly, Func<Am8ApiDbContext, Guid, bool> isValidFunc, Func<Am8ApiDbContext, string, Guid?> getUIdByApiKeyFunc = null) : this(screenName, readOnly)
        {
            IsUidValidFunc = isValidFunc;
            GetUIDByApiKeyFunc = getUIdByApiKeyFunc;

        }
        public API_WindowStaticData(string screenName, bool readOnly) : this(screenName)
        {
            IsReadOnly = readOnly;
        }

        public API_WindowStaticData(string screenName)
        {
            ScreenName = screenName;
        }

    }
}
