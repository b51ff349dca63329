/*
 * Access group unit storage that also deletes controller card records tied to removed units.
 */
using System.Collections.Generic;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories {
    public interface IAccessGroupUnitRepository : IRepository<AccessGroupUnit> {
        void DeleteRelatedControllerCards(List<AccessGroupUnit> removeedUnits);
    }
}
