namespace RALNONO.Common.Dal.Extension
{
    /// <summary>Opens the units of work that a service holds around a group of reads and writes: a context of the main database, disposed at the end of the group.</summary>
    public class UnitOfWorkFactory
    {
        public static UnitOfWorkFactory Default { get; } = new UnitOfWorkFactory();

        public RalnonoDatabaseContext Create()
        {
            return new RalnonoDatabaseContext();
        }
    }
}
