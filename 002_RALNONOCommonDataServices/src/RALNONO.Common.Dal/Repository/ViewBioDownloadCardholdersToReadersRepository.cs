/*
 * Looks up rows of View_DownloadCardholdersToBioReaders filtered by cardholder, by reader or by
 * controller. The cardholder and controller lookups return untracked materialized rows, and the
 * reader lookup returns cardholder UIDs.
 */
using System.Data.Entity;
using System.Linq;
using System.Collections.Generic;
using System;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.Repositories.Biometrics;

namespace RALNONO.Common.Dal.Repository
{
    public class ViewBioDownloadCardholdersToReadersRepository : RepositoryBase<View_DownloadCardholdersToBioReaders>, IViewBioDownloadCardholdersToReadersRepository
    {

        public IList<View_DownloadCardholdersToBioReaders> GetUnitsForCardholders(IEnumerable<Guid> cardholderUIDs)
        {
            // An empty list of cardholders matches no rows.
            var uids = cardholderUIDs.ToList();
            return Set.AsNoTracking().Where(p => uids.Contains(p.CardholderUID)).ToList();
        }

        public List<Guid> GetCardholderUIDsFromReader(Guid readerUID)
        {
            // Distinct collapses each cardholder that repeats among the reader's rows into a
            // single UID, and only the UIDs are read.
            return Set.Where(p => p.ReaderUID == readerUID).Select(p => p.CardholderUID).Distinct().ToList();
        }

        public IList<View_DownloadCardholdersToBioReaders> GetUnitsForController(Guid controllerUID)
        {
            return Set.AsNoTracking().Where(p => p.ControllerUID == controllerUID).ToList();
        }
    }
}
