/*
 * Declares the WCF service contract for readers: batch insert, update and delete, lookups by
 * element, controller, name or UID list, availability checks and structure searches, planned
 * cardholder counts, and download requests. Like the output contract, it inherits
 * ICompleteDeleteOperation.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.Components;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.WebServices
{
    [ServiceContract]
    [ServiceKnownType(typeof(BioDevReader))]
    public interface IReaderWebService : ICompleteDeleteOperation
    {
        [OperationContract]
        ServiceResponse InsertReaders(IEnumerable<Reader> readers);

        [OperationContract]
        ServiceResponse DeleteReaders(IEnumerable<Reader> readers);

        /// <summary>
        /// Both flags default to false at the call site, so a plain UpdateReaders(readers) call
        /// neither forces a download nor propagates reader technology.
        /// </summary>
        [OperationContract]
        ServiceResponse UpdateReaders(IEnumerable<Reader> readers, bool forceDownload = false, bool propagateReaderTechnology = false);

        /// <summary>
        /// excludeLift appears, always defaulting to false, on the element lookup, the three
        /// availability checks and GetReadersStructureByTerm, so a caller filters lift readers only
        /// when it asks to.
        /// </summary>
        [OperationContract]
        IEnumerable<Reader> GetReadersByElement(string elementType, Guid elementUID, Guid ownerSiteUID, bool excludeLift = false);

        [OperationContract]
        ServiceResponse CanAddNewElement(Guid parentUID, ServiceResponse response);

        [OperationContract]
        bool DoesSiteHasAvailableReaders(Guid siteUid, List<Guid> notAvailableGuids, bool excludeLift = false);

        [OperationContract]
        bool DoesNetworkHasAvailableReaders(Guid netwrokUid, List<Guid> notAvailableGuids, bool excludeLift = false);

        [OperationContract]
        bool DoesControllerHasAvailableReaders(Guid controllerUid, List<Guid> notAvailableGuids, bool excludeLift = false);

        /// <summary>
        /// The result is an unnamed Tuple&lt;bool, bool&gt;, so callers must read Item1 and Item2
        /// by position.
        /// </summary>
        [OperationContract]
        Tuple<bool, bool> NeedUpdateOtherReadersTechnology(Reader reader);

        [OperationContract]
        IEnumerable<Reader> GetFullReaderInfo(Guid controllerUID, Guid ownerSiteUID);

        [OperationContract]
        List<ItemId> GetReaderItemIds(List<Guid> ReaderUIDs);

        /// <summary>
        /// Returns an unnamed four-part tuple of Guid, byte, int and string for the reader and
        /// door-alarm pair; callers depend on the position of each part.
        /// </summary>
        [OperationContract]
        Tuple<Guid, byte, int, string> GetDoorAlarmedInput(Guid readerUID, Guid doorAlarmUID);

        [OperationContract]
        List<Reader> GetReadersByUids(List<Guid> readersUIDs);

        [OperationContract]
        List<ThinSite> GetReadersStructureByTerm(string term, bool excludeLift = false);

        [OperationContract]
        List<ThinSite> GetAvailableOutputsStructureByTerm(string term, Guid defaultReaderGuid);

        [OperationContract]
        int GetPlannedNumberOfCardholdersForReader(Guid readerUID);

        [OperationContract]
        int GetPlannedNumberOfCardholdersForReaderAndController(Guid readerUID);

        [OperationContract]
        Guid? GetReaderUidByName(string name);

        [OperationContract]
        Guid ManageElsgwRelay(Guid controllerUID, bool remove, int readerNumber);

        [OperationContract]
        IEnumerable<Reader> GetFullReadersInfoByUIDs(IEnumerable<Guid> readerUIDs);

        [OperationContract]
        ThinReaderDetails GetThinReaderDetails(Guid readerUID);

        /// <summary>
        /// A void operation without IsOneWay still uses request-reply in WCF, so the caller waits
        /// for the service to finish and any fault comes back as an exception.
        /// </summary>
        [OperationContract]
        void DownloadReadersFromArea(Guid areaUID);

        [OperationContract]
        void DownloadReaders(IEnumerable<Guid> readerUIDs);
    }
}
