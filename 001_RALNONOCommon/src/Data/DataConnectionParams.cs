/*
 * Groups the settings for a data connection: server name, integrated or user-name and password
 * login, and an extra string, plus two fixed name constants.
 */
using RALNONO.Common.Collective.Enums;

namespace RALNONO.Common.Data
{
    public class DataConnectionParams
    {
        public const string Journal = "Journal";
        public const string Entities = "Entities";

        public string ServerName { get; set; }

        public bool IsIntegratedAuthentication { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public string ExtraData { get; set; }
    }
}
