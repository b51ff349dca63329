/*
 * Declares the WCF service contract for sites. It covers batch insert, update and delete;
 * structure trees as ThinSite and ThinNetwork; polling control and state; controller UID lookups;
 * and per-owner-site views of inputs, controllers, outputs, readers and assets. It also has
 * cardholder removal and a count across a set of sites. Its ServerDefinition type comes from
 * WcfHelper.Common.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.Components;
using RALNONO.Common.Entities;
using WcfHelper.Common;

namespace RALNONO.Common.Interfaces.WebServices
{
    [ServiceContract]
    public interface ISiteWebService
    {
        [OperationContract]
        ServiceResponse DeleteSites(IEnumerable<Site> sites);

        /// <summary>
        /// Second delete form that takes only UIDs, so the caller does not need loaded Site
        /// entities.
        /// </summary>
        [OperationContract]
        ServiceResponse DeleteSitesByUid(IEnumerable<Guid> sitesUids);

        [OperationContract]
                IEnumerable<ThinNetwork> GetSiteNetworks(Guid siteUid);

                /// <summary>
                /// siteUIDs defaults to null and excludeShared to false, so a caller can pass just
                /// the AssetType.
                /// </summary>
                [OperationContract]
        List<ThinSite> GetStructureForShared(AssetType sharedType, IEnumerable<Guid> siteUIDs = null, bool excludeShared = false);

        [OperationContract]
        List<ThinSite> GetStructureForSite(Guid ownerSiteUID, AssetType assetType, bool excludeShared);

        [OperationContract]
                ThinSite GetThinSite(Guid siteUID);
                [OperationContract]
        void InitializeSiteControllers(IEnumerable<Guid> siteUIDs);

        [OperationContract]
        ServiceResponse InsertSites(IEnumerable<Site> sites);

        [OperationContract]
        bool IsSitePolling(Guid siteUID);

        [OperationContract]
        List<ThinSite> SearchWholeStructure(string term, bool IncludeReaders = false, bool exludeLift = false);

        /// <summary>
        /// StartAllPolling and StopAllPolling act on a single site UID; IsSitePolling reports on
        /// one site, and GetSitePollingIndicationState takes no site.
        /// </summary>
        [OperationContract]
        void StartAllPolling(Guid siteUID);

        [OperationContract]
        void StopAllPolling(Guid siteUID);

        /// <summary>
        /// propagateOptions defaults to true and sessionKey to null, so UpdateSiteBaudrates(sites)
        /// propagates options with no session key.
        /// </summary>
        [OperationContract]
        ServiceResponse UpdateSiteBaudrates(IEnumerable<Site> sites, bool propagateOptions = true, Guid? sessionKey = null);

        [OperationContract]
        ServiceResponse UpdateSites(IEnumerable<Site> entities);

        /// <summary>
        /// Takes an array of site UIDs rather than the IEnumerable used by most other site
        /// operations.
        /// </summary>
        [OperationContract]
        void CheckConnection(Guid[] siteIds);

        [OperationContract]
        bool AnyControllerInSite(Guid siteUID);

        [OperationContract]
        IEnumerable<Guid> GetControllerUIDsFromSites(IEnumerable<Guid> siteUIDs);

        [OperationContract]
        bool GetSitePollingIndicationState();

        [OperationContract]
        IEnumerable<Guid> GetActiveControllersUIDsFromSites(IEnumerable<Guid> siteUIDs);

        [OperationContract]
        void UnlockSites(IEnumerable<Guid> siteUIDs);

        [OperationContract]
        bool IsServerRegistrationOK(ServerDefinition self);

        [OperationContract]
        ServiceResponse GetAdviceDeleteResponse(ItemId siteItemId);

        [OperationContract]
        List<Site> GetSitesByUIDs(List<Guid> siteUids);

        /// <summary>
        /// Only ownerSiteUID and searchTerm are required. With the defaults, the root is displayed,
        /// shared inputs are kept, Gx is neither excluded nor the only kind, and only the owner
        /// site's scope is used.
        /// </summary>
        [OperationContract]
        List<View_SiteInputs_OwnedByAndShareds> GetInputsOfSiteByOwnerSite(Guid ownerSiteUID, string searchTerm, bool displayRoot = true, bool ignoreShared = false, bool excludeGx = false, bool onlyGx = false, bool displayAllUserSites = false);

        /// <summary>
        /// Unlike the input query, displayRoot and ignoreShared have no defaults here, so callers
        /// must pass both.
        /// </summary>
        [OperationContract]
        List<View_SiteControllers_OwnedByAndShareds> GetControllersOfSiteByOwnerSite(Guid ownerSiteUID, string searchTerm, bool displayRoot, bool ignoreShared, bool displayAllUserSites = false);

        [OperationContract]
        List<View_SiteOutputs_OwnedByAndShareds> GetOutputsOfSiteByOwnerSite(Guid ownerSiteUID, string searchTerm, bool displayRoot, bool ignoreShared, bool onlyLift = false, bool displayAllUserSites = false);

        /// <summary>
        /// Takes both excludeLift and onlyLift, each defaulting to false, so by default lift
        /// readers are neither removed nor singled out.
        /// </summary>
        [OperationContract]
        List<View_SiteReaders_OwnedByAndShareds> GetReadersOfSiteByOwnerSite(Guid ownerSiteUID, string searchTerm, bool displayRoot, bool ignoreShared, bool excludeLift = false, bool onlyLift = false, bool displayAllUserSites = false);

        [OperationContract]
        List<View_SiteReaders_OwnedByAndShareds> GetReadersOfSiteByControllerUID(Guid controllerUID, Guid siteUID);


        [OperationContract]
        IEnumerable<View_SiteAssets_OwnedByAndShareds> GetAllowedFullSite(string term, bool displayRoot);

        [OperationContract]
        ServiceResponse DeleteAllCardholdersFromSites(IEnumerable<Guid> siteUIDsToDelete);

        /// <summary>
        /// Takes the same sequence of site UIDs as DeleteAllCardholdersFromSites, so it can be
        /// called on the same set.
        /// </summary>
        [OperationContract]
        int GetCardholderNumberConnectedToSites(IEnumerable<Guid> siteUIDsToDelete);

        [OperationContract]
        Site GetSiteByUID(Guid ownerSiteUID);
    }
}
