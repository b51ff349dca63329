namespace RALNONO.Common.Dal
{
    /// <summary>
    /// The main database under the name that the query service and the older services use; it is
    /// the same model and connection as RalnonoDatabaseContext.
    /// </summary>
    public class RALNONODataEntities : RalnonoDatabaseContext
    {
        static RALNONODataEntities()
        {
            System.Data.Entity.Database.SetInitializer<RALNONODataEntities>(null);
        }

        public RALNONODataEntities()
        {
        }

        public RALNONODataEntities(string connectionString)
            : base(connectionString)
        {
        }
    }
}
