/*
 * Queries View_BioInfoFromCards by card or by reader, and works out which biometric readers a
 * cardholder must be added to or removed from. GetBioInfoForCardholder compares the readers the
 * view now holds for the cardholder with the biometric readers reached through the previous MAG
 * and the previous list strings passed in. Both sides are built as sets, and the differences are
 * taken in memory.
 */
using RALNONO.Common.Data;
using System.Data.Entity;
using System.Linq;
using System.Collections.Generic;
using System;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.Repositories.Biometrics;

namespace RALNONO.Common.Dal.Repository
{
    public class ViewBioInfoFromCardsRepository : RepositoryBase<View_BioInfoFromCards>, IViewBioInfoFromCardsRepository
    {

        public List<View_BioInfoFromCards> GetUnitsForCards(IList<Guid> cardUIDs)
        {
            var cards = cardUIDs.ToList();
            return Set.AsNoTracking().Where(p => cards.Contains(p.CardUID)).ToList();
        }

        public List<Guid> GetCardUIDsFromReader(Guid readerUID)
        {
            return Set.Where(p => p.ReaderUID == readerUID).Select(p => p.CardUID).Distinct().ToList();
        }

        /// <summary>
        /// The biometric readers that the cardholder reaches now against those it reached with the
        /// previous MAG and access-group lists: the readers gained get the cardholder, the
        /// readers lost lose it.
        /// </summary>
        public BioInfoForJobs GetBioInfoForCardholder(Guid cardholderUID, Guid magUID, string ags, string lags)
        {
            // The view's current readers for the cardholder, held as a set so the differences
            // below are computed in memory.
            var now = new HashSet<Guid>(Set.Where(p => p.CardholderUID == cardholderUID).Select(p => p.ReaderUID));

            // The previous access groups from both strings, plus those of the previous MAG when
            // one is given. Duplicates do no harm because the list is only used in a Contains.
            var agUIDs = SplitUIDs(ags).Concat(SplitUIDs(lags)).ToList();
            if (magUID != Guid.Empty)
            {
                agUIDs.AddRange(Context.Set<AccessGroups_SecurityGroups>().Where(p => p.SecurityGroupUID == magUID).Select(p => p.AccessGroupUID));
            }

            // Left as a query, so it becomes a subquery of the next one and limits units to
            // biometric readers.
            var bioReaderUIDs = Context.Set<BioDevReader>().Select(p => p.UID);
            var before = new HashSet<Guid>(Context.Set<AccessGroupUnit>()
                .Where(p => agUIDs.Contains(p.AccessGroupUID) && bioReaderUIDs.Contains(p.ReaderUID))
                .Select(p => p.ReaderUID));

            // Example: now {R1, R2} and before {R2, R3} give add {R1} and delete {R3}; a reader
            // found in both sets needs no change.
            var result = new BioInfoForJobs
            {
                AddCardholderReaderUIDs = now.Except(before).ToList(),
                DeleteCardholdeReaderUIDs = before.Except(now).ToList()
            };
            // The cardholder is listed for adding or deleting only when the matching reader list
            // is non-empty.
            result.AddCardholderUIDs = result.AddCardholderReaderUIDs.Any() ? new List<Guid> { cardholderUID } : new List<Guid>();
            result.DeleteCardholderUIDs = result.DeleteCardholdeReaderUIDs.Any() ? new List<Guid> { cardholderUID } : new List<Guid>();
            return result;
        }

        /// <summary>
        /// Splits on ';' or ',', trims each part and drops parts that are not GUIDs or are the
        /// empty GUID. Null input yields nothing.
        /// </summary>
        private static IEnumerable<Guid> SplitUIDs(string uids)
        {
            return (uids ?? string.Empty).Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(p => Guid.TryParse(p.Trim(), out var uid) ? uid : Guid.Empty)
                .Where(p => p != Guid.Empty);
        }
    }
}
