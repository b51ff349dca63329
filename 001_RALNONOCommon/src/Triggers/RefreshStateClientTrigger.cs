/*
 * Batches RefreshData items via CompositionalTrigger without adding any members.
 */
using RALNONO.Common.CustomTypes;

namespace RALNONO.Common.Triggers
{
    public class RefreshStateClientTrigger : CompositionalTrigger<RefreshData>
    {
    }
}
