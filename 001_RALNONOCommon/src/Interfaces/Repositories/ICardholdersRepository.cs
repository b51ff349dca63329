/*
 * Cardholder storage with bulk and single-record updates: company listing, loading by identifiers
 * with named includes, status and download-time updates, last-pass and anti-passback tracking,
 * access group and mag membership changes, and filling controller card tables.
 */
using System;
using System.Collections.Generic;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories
{
    public interface ICardholdersRepository: IRepository<Cardholder> {
        List<string> GetAllCompanies();
        /// <summary>
        /// includes is a params array of navigation names, so callers may pass none at all.
        /// </summary>
        IEnumerable<Cardholder> WhereIn(IEnumerable<Guid> uids, params string[] includes);
        void UpdateExtendedStatusForCardholders(IEnumerable<Cardholder> cardholders);
        void DetachConnectedCardsFromCardholder(Guid cardholderUID);
        void UpdateCardholderWithPersonal(Cardholder cardholder);
        void ClearLastAreaReaders(IList<Guid> cardholderUIDs);
        /// <summary>
        /// The caller supplies the timestamp written for the listed cardholders.
        /// </summary>
        void UpdateDownloadTime(List<Guid> cardholderUIDs, DateTime now);
        void UpdateAntiPassbackLevelInDatabase(Guid cardholderUID, byte newLevel, bool resetFreePass);
        void UpdateLastPassParameters(Guid cardholderUID, DateTime lastPastDateTime, Guid? lastPassReaderUID);
        void UpdateLastPassInOutParameters(Guid cardholderUID, byte lastInOutAreaType, DateTime? lastInOutDate, Guid? lastPassReaderUID);
        /// <summary>
        /// Area and reader identifiers are required here, while the date may be null.
        /// </summary>
        void UpdateLastPassAreaParameters(Guid cardholderUID, Guid lastAreaUID, Guid lastReaderUID, DateTime? lastAreaDate);
        IEnumerable<AccessGroup> GetElgswAgs(Guid cardholderUid);
        int PrepareControllersCardsForInit(Guid jobControllerUID, int size);
        void UseAGsInsteadOfMagForCardholders(Guid magUID, string magAccessGroupsOrder, string magLagsOrder);
        List<Guid> GetActiveCardholderUIDsConnectedToMags(IList<Guid> magUIDs);
        List<Guid> RemoveAgFromCardholders(Guid accessGroupUID);
        void ClearResetApbFlag(Guid cardholderUID);
        void ResetAPBLevelForEveryCardholders();
        int FillControllers_CardsForController(Guid controllerUID, IEnumerable<Guid> cardholderUIDs);
    }
}
