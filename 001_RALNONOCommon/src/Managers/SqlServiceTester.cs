/*
 * Checks at startup that SQL Server can be reached through the "AC8" connection string. It opens
 * one connection and closes it straight away. On any failure, it logs the connection string with
 * the password masked and ends the process with exit code 3. It also creates a network repository
 * from the given factory and stores it in a static field.
 */
using RALNONO.Common.Interfaces.Repositories;
using log4net;
using log4net.Config;
using System;
using System.Configuration;
using System.Data.SqlClient;

namespace RALNONO.Common.Managers
{
    public class SqlServiceTester
    {
        static INetworksRepository _networksRepository;
        internal static ILog _logger = LogManager.GetLogger(typeof(SqlServiceTester));
        static IRepositoryFactory _repositoryFactory;

        public static void Run(IRepositoryFactory repositoryFactory, string serviceName)
        {
            _repositoryFactory = repositoryFactory;
            // This runs outside the try block, so an exception from the factory goes back to the
            // caller and does not end the process.
            _networksRepository = _repositoryFactory.CreateNetworkRepository();

            var connectionString = string.Empty;
            try
            {
                var settings = ConfigurationManager.ConnectionStrings;
                // If "AC8" is missing, the indexer returns null. The resulting
                // NullReferenceException is caught below, with connectionString still empty.
                connectionString = settings["AC8"].ConnectionString;
                using (var connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                }
            }
            catch (Exception ex)
            {
                var safeConnectionString = MaskPassword(connectionString);
                System.Diagnostics.Debug.WriteLine("---- EXITING SERVICE " + serviceName + " BECAUSE SQL!! ----------");
                System.Diagnostics.Debug.WriteLine("Connection String = " + safeConnectionString);
                _logger.Fatal("---- EXITING SERVICE " + serviceName + " BECAUSE SQL!! ----------", ex);
                _logger.Fatal("Connection String = " + safeConnectionString);
                // Exit code 3 ends the whole process at once. Code after Run does not execute on
                // this path.
                Environment.Exit(3);
            }
        }

        /// <summary>
        /// Parses the string, replaces any password with five asterisks, and returns the rebuilt
        /// string. For example, "Server=x;User ID=u;Password=p" becomes "Data Source=x;User
        /// ID=u;Password=*****", with keywords normalized by the builder. A string that cannot be
        /// parsed yields "&lt;unparsable&gt;".
        /// </summary>
        private static string MaskPassword(string connectionString)
        {
            try
            {
                var builder = new SqlConnectionStringBuilder(connectionString ?? string.Empty);
                if (!string.IsNullOrEmpty(builder.Password))
                {
                    builder.Password = "*****";
                }
                return builder.ConnectionString;
            }
            catch (Exception)
            {
                return "<unparsable>";
            }
        }
    }
}
