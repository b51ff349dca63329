using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class View_FilteredCardholderControllerRepository : RepositoryBase<View_FilteredCardholderController>, IView_FilteredCardholderControllerRepository
    {
    }
}
