/*
 * Reads, rewrites and parses the application's two Entity Framework connection strings, the
 * "RALNONODataEntities" entry and the "JournalEntities" entry. The readers either return the whole
 * entity string from ConfigurationManager, or strip the fixed metadata prefix and the closing
 * quote to leave the inner provider string. When that fails, they fall back to a hard-coded local
 * string. Update checks the option change flags and, through UpdateConfig, wraps the new option
 * values in the same prefix and suffix, saves them to the executable's config file and refreshes
 * the section so that later reads see them. GetInfoFromConnectionString and the name getters share
 * FindElement, a case-insensitive key scanner.
 */
using System;
using System.Configuration;
using System.Net;
using RALNONO.Common.Collective;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.OptionClasses;
using RALNONO.Common.ToolClasses;
using log4net;

namespace RALNONO.Common.Helpers
{
    public class ConnectionStringUpdater
    {
        /// <summary>
        /// Written with "&amp;quot;" entities. UpdateConfig HTML-decodes the combined string, so
        /// the stored value holds a real quote character where each entity stands.
        /// </summary>
        public static readonly string JournalPrefixString = @"metadata=res://*/Journal.csdl|res://*/Journal.ssdl|res://*/Journal.msl;" +
                                                            @"provider=System.Data.SqlClient;provider connection string=&quot;";

        public static readonly string EntityPrefixString = @"metadata=res://*/RALNONODataModel.csdl|res://*/RALNONODataModel.ssdl|res://*/RALNONODataModel.msl;" +
                                                           @"provider=System.Data.SqlClient;provider connection string=&quot;";


        /// <summary>
        /// "&amp;quot;" decodes to a single quote character, so the decoded suffix is one character
        /// long, and that is what the pure-string getters trim off the end.
        /// </summary>
        public static readonly string JournalSuffixString = "&quot;";
        public static readonly string MultipleActiveResultSetsSuffix = @";MultipleActiveResultSets=True&quot;";
        public static readonly string EntitySuffixString = "&quot;";

        /// <summary>
        /// These are the key names that FindElement searches for. The search lowercases both sides,
        /// so the casing here does not have to match the config file.
        /// </summary>
        private static readonly string NameIntegratedSecurity = @"integrated security=";
        private static readonly string NameInitialCatalog = @"initial catalog=";
        private static readonly string NameUserID = @"User ID=";
        private static readonly string NamePassword = @"Password=";
        private const string NameDataSource = @"Data Source=";

        private static readonly ILog _logger = LogManager.GetLogger(typeof(ConnectionStringUpdater));

        public static string GetDatabaseConnectionString()
        {
            // The connection-string indexer returns null for a missing name, so a missing
            // "RALNONODataEntities" entry throws NullReferenceException here, with no fallback for
            // callers.
            var conStr = ConfigurationManager.ConnectionStrings["RALNONODataEntities"].ConnectionString;
            return conStr;
        }

        public static string GetJournalConnectionString()
        {
            var conStr = ConfigurationManager.ConnectionStrings["JournalEntities"].ConnectionString;
            return conStr;
        }

        public static string GetPureEntityConnectionString()
        {
            // Returned when the config entry is missing or too short for the Substring calls
            // below. Any such exception is logged and swallowed.
            var cs = "Data Source=.;Initial Catalog=AC8; Integrated Security=True; MultipleActiveResultSets=True;";
            try
            {
                var rawCS = ConfigurationManager.ConnectionStrings["RALNONODataEntities"].ConnectionString;
                var lengthPre = EntityPrefixString.Length;
                // Drops as many leading characters as EntityPrefixString has, then as many
                // trailing characters as the decoded suffix has. The text in between is returned
                // as the inner connection string.
                cs = rawCS.Substring(lengthPre);
                var suffix = WebUtility.HtmlDecode(EntitySuffixString);
                var lengthSuf = suffix.Length;
                cs = cs.Substring(0, cs.Length - lengthSuf);
            }
            catch (Exception e)
            {
                _logger.Error("Cannot find CONNECTION STRING in CONFIGURATION FILE", e);
            }

            return cs;
        }

        public static string GetPureEntityConnectionStringWithDataPrefix()
        {
            // Prepends "Data " to whatever GetPureEntityConnectionString returns, including its
            // fallback string.
            var cs = "Data " + GetPureEntityConnectionString();

            return cs;
        }

        public static string GetPureJournalConnectionString()
        {
            // Uses the same fallback and trimming steps as GetPureEntityConnectionString, applied
            // to the "JournalEntities" entry with the Journal prefix and suffix.
            var cs = "Data Source=.;Initial Catalog=AC8; Integrated Security=True; MultipleActiveResultSets=True;";

            try
            {
                var rawCS = ConfigurationManager.ConnectionStrings["JournalEntities"].ConnectionString;
                var lengthPre = JournalPrefixString.Length;
                cs = rawCS.Substring(lengthPre);

                var suffix = WebUtility.HtmlDecode(JournalSuffixString);
                var lengthSuf = suffix.Length;
                cs = cs.Substring(0, cs.Length - lengthSuf);

            }
            catch (Exception e)
            {
                _logger.Error("Cannot find CONNECTION STRING in CONFIGURATION FILE", e);
            }

            return cs;
        }

        public static ServerConnectionInfo GetDatabaseConnectionInfo()
        {

            // Parses the full entity string with its prefix still attached. FindElement locates
            // each key anywhere in the string, so the metadata part ahead of it is simply skipped
            // over.
            var connectionString = GetDatabaseConnectionString();
            var res = GetInfoFromConnectionString(connectionString);
            return res;
        }

        public static ServerConnectionInfo GetJournalConnectionInfo()
        {

            var connectionString = GetJournalConnectionString();
            var res = GetInfoFromConnectionString(connectionString);
            return res;
        }

        /// <summary>
        /// Either change flag leads to the same UpdateConfig call, which then checks each flag on
        /// its own. With neither flag set, the config file is never opened.
        /// </summary>
        public static void Update(OptionSpecialChanges specialChanges)
        {
            var update = specialChanges.HasFlag(OptionSpecialChanges.ConnectionStringChanged);

            if (specialChanges.HasFlag(OptionSpecialChanges.JournalConnectionStringChanged))
                update = true;

            if (update)
                UpdateConfig(specialChanges);
        }

        private static void UpdateConfig(OptionSpecialChanges specialChanges)
        {
            // Opens the running executable's config file from disk; Save below writes back to this
            // same file.
            var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            string connection;

            if (specialChanges.HasFlag(OptionSpecialChanges.ConnectionStringChanged))
            {
                // Example: an option value "Data Source=srv;Initial Catalog=Db1" becomes the
                // metadata prefix, then that provider string, then a trailing quote once it is
                // HTML-decoded.
                connection = EntityPrefixString
                             + UsedOptionClasses.SqlGroup.Instance.ConnectionString.FinalValue
                             + EntitySuffixString;

                connection = WebUtility.HtmlDecode(connection);
                // There is no try block here, so a missing entry makes the assignment throw, and
                // the exception reaches Update's caller.
                config.ConnectionStrings.ConnectionStrings["RALNONODataEntities"].ConnectionString = connection;
            }

            if (specialChanges.HasFlag(OptionSpecialChanges.JournalConnectionStringChanged))
            {
                connection = JournalPrefixString
                             + UsedOptionClasses.SqlGroup.Instance.JournalConnectionString.FinalValue
                             + JournalSuffixString;

                connection = WebUtility.HtmlDecode(connection);
                config.ConnectionStrings.ConnectionStrings["JournalEntities"].ConnectionString = connection;
            }

            // Save must run before RefreshSection. Refreshing makes ConfigurationManager re-read
            // "connectionStrings" from the file, so GetDatabaseConnectionString and the pure
            // getters return the new values afterwards.
            config.Save();
            ConfigurationManager.RefreshSection("connectionStrings");
        }

        /// <summary>
        /// Gets Database name from appConfig file
        /// </summary>
        /// <returns></returns>
        public static string GetDatabaseName()
        {
            try
            {
                // Reads the file on disk rather than ConfigurationManager's cached section. Any
                // failure, including a missing entry, yields an empty string and a debug log.
                var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                var entityConnectionString = config.ConnectionStrings.ConnectionStrings["RALNONODataEntities"].ConnectionString;
                // Yields an empty string, not an error, when the connection string has no Initial
                // Catalog key.
                var catalogName = GetCatalogName(entityConnectionString);
                return catalogName;
            }
            catch (Exception ex)
            {
                _logger.Debug("Unable to read Database name", ex);
                return string.Empty;
            }
        }

        public static string GetJournalDatabaseName()
        {
            try
            {
                var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                var entityConnectionString = config.ConnectionStrings.ConnectionStrings["JournalEntities"].ConnectionString;
                var catalogName = GetCatalogName(entityConnectionString);
                return catalogName;
            }
            catch (Exception ex)
            {
                _logger.Debug("Unable to read Journal name", ex);
                return string.Empty;
            }
        }

        public static string GetJournalConnectionString(string dbName)
        {
            try
            {
                var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // Reads the "Journal8Db" entry, not "JournalEntities", and returns a copy of it
                // with the catalog value replaced by dbName.
                var journalConnectionString = config.ConnectionStrings.ConnectionStrings["Journal8Db"].ConnectionString;

                //locating the catalog name.
                const string catalogText = @"Initial Catalog=";
                // IndexOf returns -1 when the key is absent, which leaves startIndex one below the
                // key length. The check below catches that case and returns the string unchanged.
                var startIndex = journalConnectionString.ToLower().IndexOf(catalogText.ToLower()) + catalogText.Length;

                if (startIndex < catalogText.Length)
                {
                    return journalConnectionString;
                }

                // The old value ends at the next semicolon or at the end of the string. Example:
                // "Data Source=srv;Initial Catalog=Old;User ID=u" with dbName "New" gives "Data
                // Source=srv;Initial Catalog=New;User ID=u", and the key keeps its original
                // casing.
                var nextPartIndex = journalConnectionString.IndexOf(";", startIndex);
                if (nextPartIndex < 0)
                {
                    nextPartIndex = journalConnectionString.Length;
                }

                return journalConnectionString.Substring(0, startIndex) + dbName + journalConnectionString.Substring(nextPartIndex, journalConnectionString.Length - nextPartIndex);

            }
            catch (Exception e)
            {
                _logger.Debug("Unable to read Journal name", e);
                return string.Empty;
            }
        }


        /// <summary>
        /// Yields string.Empty when the key is missing, because FindElement sets that value before
        /// it searches.
        /// </summary>
        private static string GetCatalogName(string connectionString)
        {
            string catalog;
            FindElement(connectionString, @"Initial Catalog=", out catalog);
            return catalog;
        }

        /// <summary>
        /// Finds name case-insensitively and returns the text after it, up to the next semicolon or
        /// the end of the string, without trimming. Only the first occurrence counts. Returns false
        /// with an empty element when the name is absent. Example: "Data Source=srv;Initial
        /// Catalog=Db1" searched with "initial catalog=" gives "Db1".
        /// </summary>
        private static bool FindElement(string connectionString, string name, out string element)
        {
            element = string.Empty;
            var startIndex = connectionString.ToLower().IndexOf(name.ToLower()) + name.Length;
            // A missing name gives -1 + name.Length, which is always below name.Length. A match at
            // index 0 gives exactly name.Length and passes the check.
            if (startIndex < name.Length)
            {
                return false;
            }
            var lastIndex = connectionString.IndexOf(";", startIndex);
            if (lastIndex < 0)
            {
                lastIndex = connectionString.Length;
            }
            element = connectionString.Substring(startIndex, lastIndex - startIndex);
            return true;
        }

        private static ServerConnectionInfo GetInfoFromConnectionString(string connectionString)
        {
            var info = new ServerConnectionInfo();

            bool found;
            //proceed Is Integrated Secure
            if (!FindElement(connectionString, NameIntegratedSecurity, out var integratedSecurity) || integratedSecurity.ToLower() == @"false")
            {
                // Reached when the integrated security key is missing or its value is "false" in
                // any casing. Any other value, such as "True" or "SSPI", takes the else branch and
                // skips the user and password lookups.
                info.IsIntegratedSecurity = false;
                //find user name
                found = FindElement(connectionString, NameUserID, out var uid);
                if (!found)
                {
                    // Missing parts are only logged. The matching ServerConnectionInfo property
                    // keeps whatever value the new instance started with.
                    _logger.Error("##########ERROR IN CONNECTION STRING! - user  name missing");
                }
                else
                {
                    info.UserName = uid;
                }

                //find pw
                found = FindElement(connectionString, NamePassword, out var pw);
                if (!found)
                {
                    _logger.Error("#########ERROR IN CONNECTION STRING! pw missing");
                }
                else
                {
                    info.Password = pw;
                }
            }
            else
            {
                info.IsIntegratedSecurity = true;
            }

            //find server name
            found = FindElement(connectionString, NameDataSource, out var server);
            if (!found)
            {
                _logger.Error("#######ERROR IN CONNECTION STRING! NameDataSource missing");
            }
            else
            {
                info.ServerName = server;
            }

            //find database name
            found = FindElement(connectionString, NameInitialCatalog, out var dbName);
            if (!found)
            {
                _logger.Error("#########ERROR IN CONNECTION STRING! NameInitialCatalog missing");
            }
            else
            {
                info.DatabaseName = dbName;
            }

            return info;
        }

    }

}
