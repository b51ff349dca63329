// The parts of a database connection string, as the backup and restore jobs read them.
using System.Data.SqlClient;

namespace RALNONO.Common.Helpers
{
    public class ServerConnectionInfo
    {
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public bool IsIntegratedSecurity { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }

        /// <summary>A connection string to the server alone, with no database chosen.</summary>
        public string GetConnectionStringWithoutDatabase()
        {
            var builder = new SqlConnectionStringBuilder { DataSource = ServerName, IntegratedSecurity = IsIntegratedSecurity };
            if (!IsIntegratedSecurity)
            {
                builder.UserID = UserName ?? string.Empty;
                builder.Password = Password ?? string.Empty;
            }
            return builder.ConnectionString;
        }
    }
}
