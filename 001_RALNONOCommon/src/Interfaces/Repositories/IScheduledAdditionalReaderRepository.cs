/*
 * Extends the ScheduledAdditionalReader repository with an int-returning fill of controller cards
 * for one controller, cardholder and reader list, plus a delete-audit call.
 */
using System;
using System.Collections.Generic;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories
{
    public interface IScheduledAdditionalReaderRepository : IRepository<ScheduledAdditionalReader>, IDisposable
    {
        int FillControllerCardsForScheduledReaders(Guid controllerUID, Guid cardholderUID, IList<Guid> readerUIDs);
               void AuditForDelete(IEnumerable<ScheduledAdditionalReader> readers);
    }
}
