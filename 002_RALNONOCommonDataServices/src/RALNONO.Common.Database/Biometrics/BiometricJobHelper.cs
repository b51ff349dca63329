using System;
using System.Collections.Generic;
using System.Linq;
using RALNONO.Common.Dal;
using RALNONO.Common.Data;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;
using static RALNONO.Common.Collective.Enums.BioEnums;

namespace RALNONO.Common.Database.Biometrics
{
    /// <summary>
    /// What the biometric jobs read from the database: the biometric readers a cardholder reaches,
    /// the cards connected to a reader, and the reader's pending work.
    /// </summary>
    public static class BiometricJobHelper
    {
        private static readonly IRepositoryFactory _repositoryFactory = new RepositoryFactory();

        /// <summary>The biometric readers that the cardholder gains or loses against its previous access (MAG, access groups, lift access groups).</summary>
        public static BioInfoForJobs GetBioInfosConnectedToOneCardholder(Guid cardholderUID, Guid? previousMagUID, string previousAccessGroups, string previousLiftAccessGroups)
        {
            using (var repository = _repositoryFactory.CreateBioViewInfoFromCardsRepository())
            {
                return repository.GetBioInfoForCardholder(cardholderUID, previousMagUID ?? Guid.Empty, previousAccessGroups, previousLiftAccessGroups);
            }
        }

        /// <summary>Marks the biometric reader of the reader as waiting for the given work.</summary>
        public static void SetReaderPending(Guid readerUID, BioReaderPendingType pendingType)
        {
            using (var repository = _repositoryFactory.CreateBioDevReaderRepository())
            {
                var bioReaders = repository.Query(p => p.UID == readerUID).ToList();
                if (bioReaders.Count == 0)
                {
                    return;
                }

                bioReaders.ForEach(p => p.Pendings = (byte)pendingType);
                repository.UpdateAll(bioReaders, true);
            }
        }

        /// <summary>The cards that the biometric reader holds.</summary>
        public static List<Card> FindConnectedCards(Guid bioDevReaderUID)
        {
            List<Guid> cardUIDs;
            using (var repository = _repositoryFactory.CreateBioViewInfoFromCardsRepository())
            {
                cardUIDs = repository.GetCardUIDsFromReader(bioDevReaderUID);
            }

            using (var repository = _repositoryFactory.CreateCardRepository())
            {
                return repository.Query(p => cardUIDs.Contains(p.UID)).ToList();
            }
        }
    }
}
