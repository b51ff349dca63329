namespace RALNONO.Common.Dal
{
    /// <summary>
    /// Hands out a new context of the main database; the caller disposes it.
    /// </summary>
    public static class RALNONODatabaseFactory
    {
        public static RalnonoDatabaseContext GetDB()
        {
            return new RalnonoDatabaseContext();
        }
    }
}
