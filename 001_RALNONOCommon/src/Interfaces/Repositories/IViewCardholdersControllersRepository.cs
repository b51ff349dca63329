/*
 * Repository for View_Cardholders_Controllers rows that adds array-based lookups by cardholders
 * and controllers.
 */
using System;
using System.Collections.Generic;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories
{
    public interface IViewCardholdersControllersRepository : IRepository<View_Cardholders_Controllers>, IDisposable
    {
        View_Cardholders_Controllers[] GetViewForCardholders(Guid[] cardholdersUids, Guid[] controllersUids);
        /// <summary>
        /// The skip and take arguments page through the given UIDs.
        /// </summary>
        IEnumerable<Guid> WhereIn(IEnumerable<Guid> uids, int skip, int take);
        Guid[] GetCardholdersByController(Guid controllerUID);
    }
}
