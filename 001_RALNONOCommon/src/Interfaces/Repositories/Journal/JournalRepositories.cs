using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories.Journal
{
    /// <summary>The journal's union of all events.</summary>
    public interface IExtendedUnionEventsRepository : IRepository<ExtendedUnionEvent>
    {
    }

    /// <summary>The journal's access events.</summary>
    public interface IAccessEventsLogRepository : IRepository<AccessEventsLog>
    {
    }
}
