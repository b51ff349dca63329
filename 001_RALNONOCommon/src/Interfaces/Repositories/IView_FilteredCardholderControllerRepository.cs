/*
 * Repository for the filtered cardholder/controller view. It returns cardholder UID arrays per
 * controller and maps each controller UID to a list of weekly program UIDs.
 */
using System;
using System.Collections.Generic;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories
{
    public interface IView_FilteredCardholderControllerRepository : IRepository<View_FilteredCardholderController>, IDisposable
    {
        Guid[] GetCardholdersByController(Guid controllerUID);
        Guid[] GetCardholdersByControllerForAGs(Guid controllerUID);
        Dictionary<Guid, List<Guid>> GetWeeklyProgramsForControllers(IList<Guid> controllerUIDs);
    }
}
