/*
 * Declares data access for View_BioInfoFromCards rows, adding lookups by card UIDs and by reader,
 * and a call that assembles a BioInfoForJobs result for one cardholder.
 */
using System;
using System.Collections.Generic;
using RALNONO.Common.Data;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories.Biometrics
{
    public interface IViewBioInfoFromCardsRepository : IRepository<View_BioInfoFromCards>, IDisposable
    {
        List<View_BioInfoFromCards> GetUnitsForCards(IList<Guid> cardUIDs);
        List<Guid> GetCardUIDsFromReader(Guid readerUID);
        BioInfoForJobs GetBioInfoForCardholder(Guid cardholderUID, Guid magUID, string ags, string lags);
    }
}
