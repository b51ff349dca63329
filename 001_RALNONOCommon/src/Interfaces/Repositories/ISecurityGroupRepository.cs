/*
 * Extends the SecurityGroup repository with MAG operations. These cover controller lookups from
 * MAG UIDs, ghost MAG duplication and deletion, and moving cardholders between MAGs.
 */
using System;
using System.Collections.Generic;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories
{
    public interface ISecurityGroupRepository : IRepository<SecurityGroup>, IDisposable
    {
        IEnumerable<Guid> GetControllerUIDsConnectedToMags(IEnumerable<Guid> magUIDs);
        void SaveLimitReaderForMags(IEnumerable<SecurityGroup> mags);
        /// <summary>
        /// Returns a triple of the resulting SecurityGroup and two strings. The flag widens the
        /// conversion to similar cardholders.
        /// </summary>
        Tuple<SecurityGroup, string, string> ConvertAGsToMAG(Guid cardholderUID, bool convertAllSimilarCardholders, string magName);
        IEnumerable<Guid> GetControllerUIDsFromMagsWithoutOneAg(IEnumerable<Guid> magUIDs, Guid accessGroupUID);
        /// <summary>
        /// Returns the UID of the duplicate, for use with FillMessageTableForMag or DeleteGhostMag.
        /// </summary>
        Guid DuplicateMagForGhost(Guid magUID);
        void FillMessageTableForMag(Guid magUID);
        void DeleteGhostMag(Guid magUID);
        void DeleteAllGhostMags();
        void ChangeMagInAllCardholders(Guid previousMagUID, Guid newMagUID);
        List<Guid> GetLiftControllerUIDsFromMag(Guid magUID);
    }
}
