/*
 * Declares data access for View_DownloadCardholdersToBioReaders rows, adding lookups by a set of
 * cardholder UIDs, by one reader and by one controller on top of the generic repository calls.
 */
using System;
using System.Collections.Generic;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories.Biometrics
{
    public interface IViewBioDownloadCardholdersToReadersRepository : IRepository<View_DownloadCardholdersToBioReaders>, IDisposable
    {
        IList<View_DownloadCardholdersToBioReaders> GetUnitsForCardholders(IEnumerable<Guid> cardholderUIDs);
        List<Guid> GetCardholderUIDsFromReader(Guid readerUID);
        IList<View_DownloadCardholdersToBioReaders> GetUnitsForController(Guid controllerUID);
    }
}
