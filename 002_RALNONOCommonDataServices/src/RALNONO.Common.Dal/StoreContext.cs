using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using System.Linq;

namespace RALNONO.Common.Dal
{
    /// <summary>
    /// A context of one of the product's SQL Server databases, with the store-command members that
    /// the services call on their contexts.
    /// </summary>
    public abstract class StoreContext : DbContext
    {
        protected StoreContext(string connectionString)
            : base(connectionString)
        {
        }

        public DbConnection Connection => Database.Connection;

        public int? CommandTimeout
        {
            get { return Database.CommandTimeout; }
            set { Database.CommandTimeout = value; }
        }

        public MetadataWorkspace MetadataWorkspace => ((IObjectContextAdapter)this).ObjectContext.MetadataWorkspace;

        /// <summary>Runs a store command; {0}, {1} … in the text are sent as parameters.</summary>
        public int ExecuteStoreCommand(string commandText, params object[] parameters)
        {
            return Database.ExecuteSqlCommand(commandText, parameters);
        }

        public int ExecuteCommand(string commandText, params object[] parameters)
        {
            return Database.ExecuteSqlCommand(commandText, parameters);
        }

        public IEnumerable<T> ExecuteStoreQuery<T>(string commandText, params object[] parameters)
        {
            return Database.SqlQuery<T>(commandText, parameters).ToList();
        }

        /// <summary>Runs a stored procedure of the database with the given named parameters.</summary>
        public int ExecuteFunction(string functionName, params ObjectParameter[] parameters)
        {
            var sqlParameters = parameters.Select(p => (object)new SqlParameter("@" + p.Name, p.Value ?? System.DBNull.Value)).ToArray();
            var text = "EXEC [" + functionName + "] " + string.Join(", ", parameters.Select(p => "@" + p.Name + " = @" + p.Name));
            return Database.ExecuteSqlCommand(text, sqlParameters);
        }

    }
}
