using RALNONO.Journal.Dal;

namespace RALNONO.Common.Dal
{
    /// <summary>
    /// The journal database under the name that the journal query service and the events service
    /// use; its connection is the provider part of the "JournalEntities" entry of the configuration
    /// file, and it never creates the database.
    /// </summary>
    public class JournalEntities : Journal8Db
    {
        static JournalEntities()
        {
            System.Data.Entity.Database.SetInitializer<JournalEntities>(null);
        }

        public JournalEntities()
            : base(ProviderConnectionString.Of("JournalEntities"))
        {
        }
    }
}
