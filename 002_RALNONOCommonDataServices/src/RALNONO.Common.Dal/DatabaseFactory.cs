using System.Data.Linq;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Dal
{
    /// <summary>
    /// Contexts of the main and journal databases. An instance keeps the one main-database context
    /// that GetDB returns; the static members hand out new ones.
    /// </summary>
    public class DatabaseFactory
    {
        private RALNONODataEntities _database;

        /// <summary>
        /// Set while a script (language or upgrade) runs on the database, so that other database
        /// work can wait for it.
        /// </summary>
        public static volatile bool WaitForOperationToComplete;

        public RALNONODataEntities GetDB()
        {
            return _database ?? (_database = new RALNONODataEntities());
        }

        /// <summary>A plain ADO data context on the main database, for running scripts.</summary>
        public DataContext GetDataContext()
        {
            return new DataContext(ProviderConnectionString.Of("RALNONODataEntities"));
        }

        public static RALNONODataEntities GetTransientContext()
        {
            return new RALNONODataEntities();
        }

        public static JournalEntities GetJournalDB()
        {
            return new JournalEntities();
        }
    }
}
