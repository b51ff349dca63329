using System.Configuration;
using System.Data.Entity.Core.EntityClient;

namespace RALNONO.Common.Dal
{
    /// <summary>
    /// The SQL Server connection string of a "connectionStrings" entry of the configuration file;
    /// an Entity Framework entry (metadata=…;provider connection string="…") gives its provider part.
    /// </summary>
    internal static class ProviderConnectionString
    {
        public static string Of(string name)
        {
            var value = ConfigurationManager.ConnectionStrings[name]?.ConnectionString;
            if (value == null || !value.TrimStart().StartsWith("metadata=", System.StringComparison.OrdinalIgnoreCase))
            {
                return value;
            }

            return new EntityConnectionStringBuilder(value).ProviderConnectionString;
        }
    }
}
