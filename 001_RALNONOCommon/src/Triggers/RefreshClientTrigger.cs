/*
 * Batches RefreshData items through CompositionalTrigger and adds nothing else.
 */
using RALNONO.Common.CustomTypes;
namespace RALNONO.Common.Triggers
{
    public class RefreshClientTrigger : CompositionalTrigger<RefreshData>
    {
    }
}
