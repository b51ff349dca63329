/*
 * Keeps scheduled additional readers, with two helpers of its own. One copies a cardholder's cards
 * into a controller's card table when any of the given readers sits on that controller. The other
 * audits a batch of deleted readers under a single site.
 */
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Audit;
using System.Data.Entity;
using System.Linq;
using System.Collections.Generic;
using System;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class ScheduledAdditionalReaderRepository : RepositoryBase<ScheduledAdditionalReader>, IScheduledAdditionalReaderRepository
    {

        /// <summary>Gives the cardholder's cards a row in the controller's card table when one of the scheduled readers belongs to it; returns the rows added.</summary>
        public int FillControllerCardsForScheduledReaders(Guid controllerUID, Guid cardholderUID, IList<Guid> readerUIDs)
        {
            var readers = readerUIDs.ToList();
            // A single query checks whether any listed reader belongs to the controller. An empty
            // reader list, or no match, returns 0 without touching the card table.
            if (!Context.Readers.Any(p => readers.Contains(p.UID) && p.ControllerUID == controllerUID))
            {
                return 0;
            }

            // A new CardholdersRepository, created and disposed here, does the fill for this one
            // cardholder, and its count is returned unchanged.
            using (var cardholders = new CardholdersRepository())
            {
                return cardholders.FillControllers_CardsForController(controllerUID, new[] { cardholderUID });
            }
        }

        public void AuditForDelete(IEnumerable<ScheduledAdditionalReader> readers)
        {
            var list = readers.ToList();
            // An empty batch writes no audit. Otherwise the first reader's OwnerSiteUID stands as
            // the site of the whole batch.
            if (list.Count > 0)
            {
                AuditHelper.AuditCollection(list, GetName, AuditOperations.Delete, list[0].OwnerSiteUID, null);
            }
        }
    }
}
