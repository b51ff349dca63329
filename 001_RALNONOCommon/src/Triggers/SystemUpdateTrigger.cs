using RALNONO.Common.CustomTypes;

namespace RALNONO.Common.Triggers
{
    /// <summary>
    /// Batches RefreshData items through CompositionalTrigger; it has no members of its own.
    /// </summary>
    public class SystemUpdateTrigger : CompositionalTrigger<RefreshData>
    {

    }
}
