/*
 * Serves View_InputGroupJob rows with RepositoryBase's members, and adds none of its own.
 */
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class ViewInputGroupJobRepository : RepositoryBase<View_InputGroupJob>, IViewInputGroupJobRepository
    {
    }
}
