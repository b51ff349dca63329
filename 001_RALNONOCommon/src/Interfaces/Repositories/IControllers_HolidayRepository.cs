// Repository of Controllers_Holidays entities, as IRepositoryFactory hands it out.
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories
{
    public interface IControllers_HolidayRepository : IRepository<Controllers_Holidays>
    {
    }
}
