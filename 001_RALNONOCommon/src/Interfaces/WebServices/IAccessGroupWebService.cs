/*
 * WCF contract for access groups, built on the generic base service so AccessGroup also gets its
 * task-and-job helpers. Batch insert, update and delete return ServiceResponse. Reads return full
 * groups, groups filtered by type, UID, name or user profile, and MAG and LAG related data.
 * Several operations declare C# default parameter values. Those defaults are applied by the
 * compiler only for callers that use this interface type directly, not by message-level callers.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Entities;
using RALNONO.Common.Enums;
using RALNONO.Common.Extensions;

namespace RALNONO.Common.Interfaces.WebServices
{
    [ServiceContract]
    public interface IAccessGroupWebService : IBaseWebService<AccessGroup>
    {
        [OperationContract]
        ServiceResponse DeleteAccessGroups(IEnumerable<AccessGroup> accessGroups);

        /// <summary>
        /// Inserted groups are tied to the profile given by profileUID.
        /// </summary>
        [OperationContract]
        ServiceResponse InsertAccessGroups(IEnumerable<AccessGroup> accessGroups, Guid profileUID);

        /// <summary>
        /// Both flags are required here. The single-group UpdateAccessGroup below defaults
        /// forceDownload to false.
        /// </summary>
        [OperationContract]
        ServiceResponse UpdateAccessGroups(IEnumerable<AccessGroup> accessGroups, bool removingUnits, bool forceDownload);

        [OperationContract]
        AccessGroup GetFullAccessGroup(Guid accessGroupUID);

        /// <summary>
        /// Returns nothing, so any result of the check reaches the caller by some other route than
        /// a return value.
        /// </summary>
        [OperationContract]
        void CheckNumberOfConnectedCards(Guid uid);

        [OperationContract]
        List<AccessGroup> GetDoorAccessGroups();

        [OperationContract]
        List<AccessGroup> GetLiftAccessGroups();

        /// <summary>
        /// Returns whether MAG with given name already exists
        /// </summary>
        [OperationContract]
        bool DoesMagNameAlreadyExists(string name);

        /// <summary>
        /// Keys are Guids, each mapped to a pair of a Guid and a string.
        /// </summary>
        [OperationContract]
        Dictionary<Guid, Tuple<Guid, string>> GetRelayUIDsOfAllLags();

        [OperationContract]
        IEnumerable<AccessGroup> GetAllAccessGroupsByAccessGroupType(AccessGroupType type);

        [OperationContract]
        Guid GetAlwaysAgUid(Guid ownerSiteUid);

        /// <summary>
        /// The includes default to null and withMag to false, so a plain call passes only the UID.
        /// </summary>
        [OperationContract]
        AccessGroup GetFullAccessGroupWithUnits(Guid uid, String[] include = null, bool withMag = false);

        /// <summary>
        /// A null ownerSiteUID passes no site at all, which is different from passing a specific
        /// site.
        /// </summary>
        [OperationContract]
        List<AccessGroup> GetAccessGroupsByUIDs(IEnumerable<Guid> uids, Guid? ownerSiteUID);

        [OperationContract]
        List<AccessGroup> GetAccessGroupsByNames(IEnumerable<String> names);

        [OperationContract]
        AccessGroup GetAccessGroupByName(string chLagName);

        /// <summary>
        /// Takes an array rather than a sequence, unlike the batch operations above.
        /// </summary>
        [OperationContract]
        void DownloadLagsForMultiAgs(AccessGroup[] ags);

        /// <summary>
        /// The type argument selects which kind of access group the returned UIDs belong to.
        /// </summary>
        [OperationContract]
        IEnumerable<Guid> GetAccessGroupUidsAccordingToProfile(Guid userUID, AccessGroupType type);

        [OperationContract]
        void InsertEmptyAGs(List<AccessGroup> newAgs);

        [OperationContract]
        ServiceResponse UpdateAccessGroup(AccessGroup accessGroup, bool forceDownload = false);
    }
}
