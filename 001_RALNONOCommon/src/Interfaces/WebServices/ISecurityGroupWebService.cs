/*
 * Declares the WCF contract for SecurityGroup entities, which several members call mags: batch
 * insert, update and delete, lookups by UID, name, site or whole table, and operations that
 * unlock, count or convert related data.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.WebServices
{
    [ServiceContract]
    public interface ISecurityGroupWebService
    {
        [OperationContract]
        ServiceResponse DeleteSecurityGroups(IEnumerable<SecurityGroup> entities);

        /// <summary>
        /// Insert is the only batch operation here that also takes a profileGuid with the entities.
        /// </summary>
        [OperationContract]
        ServiceResponse InsertSecurityGroups(IEnumerable<SecurityGroup> entities, Guid profileGuid);

        [OperationContract]
        ServiceResponse UpdateSecurityGroups(IEnumerable<SecurityGroup> entities, bool forceDownload = false);

        /// <summary>
        /// Has no [OperationContract], so it is a C# interface member only and cannot be called
        /// through a WCF proxy. skipNormalMessaging defaults to false at the call site.
        /// </summary>
        void SendTaskMessage(Guid jobUID, IEnumerable<SecurityGroup> mags, bool skipNormalMessaging = false);

        [OperationContract]
        void CheckNumberOfConnectedCards(Guid uid);

        [OperationContract]
        IList<SecurityGroup> GetSecurityGroupFromUIDs(IEnumerable<Guid> uids);

        [OperationContract]
        IList<SecurityGroup> GetSecurityGroupForSites(IEnumerable<Guid> uids);

        /// <summary>
        /// Takes no arguments, so it acts on the service's own state and not on a particular group.
        /// </summary>
        [OperationContract]
        void UnlockMags();

        [OperationContract]
        List<Guid> GetReaderUIDsNotConnectedToMagUID(Guid magUID);

        [OperationContract]
        int GetVisitorsAttachedNum(Guid magUID);

        [OperationContract]
        void UpdateSecurityGroupForProfiles(Guid magGuid, Guid magOwnerSiteUID, Guid profileGuid);

        [OperationContract]
        List<SecurityGroup> GetAllMagsForSite(Guid siteUID);

        [OperationContract]
        SecurityGroup GetSecurityGroup(Guid securityGroupUID);

        /// <summary>
        /// Returns a plain Guid, not a nullable one, so the signature has no way to say that
        /// nothing was found.
        /// </summary>
        [OperationContract]
        Guid GetAlwaysMagUID(Guid ownerSiteUid);

        /// <summary>
        /// convertAllSimilarCardholders widens the conversion beyond the single cardholder given,
        /// and magName is supplied by the caller.
        /// </summary>
        [OperationContract]
        void ConvertAGsToMAG(Guid cardholderUID, bool convertAllSimilarCardholders, string magName);

        [OperationContract]
        IList<SecurityGroup> GetAllSecurityGroups();

        [OperationContract]
        void InsertMagsForImport(IEnumerable<SecurityGroup> mags);

        [OperationContract]
        SecurityGroup GetSecurityGroupByName(string name);

        [OperationContract]
        SecurityGroup GetFullSecurityGroup(Guid uid);
    }
}
