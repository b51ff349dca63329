/*
 * Deletes sites on request, clearing away the data tied to them, and answers whether a site has
 * controllers. DeleteSites first checks every requested site and keeps those whose change tracker
 * ends up Deleted. It refuses the batch if any cardholder still belongs to one of them. Otherwise
 * it removes the sites' logical-view nodes, assets and sharing links, then their security and
 * access groups, then the sites themselves, and reports progress through ActionTaskManager under
 * one action task UID. The network monitor proxy and the client caches are told about the change
 * last.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Threading.Tasks;
using log4net;
using RALNONO.Aspects;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Dal;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Entities;
using RALNONO.Common.Entities.DTO;
using Reader = RALNONO.Common.Entities.Reader;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Triggers;
using RALNONO.NetworksAgent.API.Monitor;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Triggers;
using WcfHelper.Common;

namespace RALNONO.Common.Data.Services.Services
{
    [AspNetCompatibilityRequirements(RequirementsMode =
    AspNetCompatibilityRequirementsMode.Allowed)]
    [Export(typeof(ISiteWebService))]
    public partial class SiteWebService : BaseWebService<Site>, ISiteWebService
    {
        private readonly ITrigger _completePollingTrigger;
        private readonly ISiteRepository _repository;
        private readonly IUserRepository _userRepository;
        private User _currentUser;

        /// <summary>
        /// Creates the site repository that DeleteSites later uses for DeleteAll and
        /// UpdateSiteName, and an empty Readers collection.
        /// </summary>
        public SiteWebService() : base(_logger)
        {
            _repository = _repositoryFactory.CreateSiteRepository();
            Readers = new ObservableCollection<Reader>();
            _completePollingTrigger = TriggersCenter.GetTriggerByType(typeof(CompletePollingOperationTrigger), true);
        }

        public INetworkMonitor NetworkProxy
        {
            get
            {
                // Each read fetches a proxy from the locator under the "NM" key; DeleteSites
                // releases the one it reads through ReleaseProxy once it is done with it.
                return RalnonoServiceLocator.GetProxy<INetworkMonitor>("NM");
            }
        }

        /// <summary>
        /// Uses two queries: the UIDs of the site's networks, then whether any controller's
        /// NetworkUID is in that list. A site with no networks gives an empty list and so false;
        /// with networks A and B and one controller on B it gives true.
        /// </summary>
        public bool AnyControllerInSite(Guid siteUID)
        {
            List<Guid> networkUIDs;
            using (var networksRepository = _repositoryFactory.CreateNetworkRepository())
            {
                networkUIDs = networksRepository.Query(p => p.SiteUID == siteUID).Select(q => q.UID).ToList();
            }
            using (var controllerRepository = _repositoryFactory.CreateControllerRepository())
            {
                return controllerRepository.Query(p => networkUIDs.Contains(p.NetworkUID)).Any();
            }
        }

        public void CheckConnection(Guid[] siteIds)
        {
        }

        public ObservableCollection<Reader> Readers { get; set; }

        /// <summary>
        /// Problems are returned in the ServiceResponse rather than thrown. A site that fails
        /// CheckSiteToDelete only adds its errors, so the other sites in the same call can still be
        /// deleted.
        /// </summary>
        [ResponseCatchAspect]
        [LicenceEffectedAspect]
        public ServiceResponse DeleteSites(IEnumerable<Site> sites)
        {
            var response = Response;
            foreach (var site in sites)
            {
                var responseForSite = CheckSiteToDelete(site);
                if (responseForSite.CanBeDeleted)
                {
                    site.MarkAsDeleted();
                }
                else
                {
                    response.CaptionFormatString = "IllegalOperation";

                    response.ErrorMessages.AddRange(responseForSite.ErrorMessages);
                }
            }
            // Only sites whose change tracker reports Deleted go on; if none do, the response
            // returns with whatever errors the checks collected.
            var removedSites = sites.Where(s => s.ChangeTracker.State == ObjectState.Deleted).ToList();


            if (removedSites.NotAny())
            {
                return response;
            }

            // This one UID ties the start, Errors and Progress30 notifications of this deletion to
            // a single action task.
            Guid newActionTaskUID = Guid.NewGuid();

            ActionTaskManager.SendNewAction(newActionTaskUID, removedSites, ActionTaskType.SitesDelete);
            var sitesUids = removedSites.Select(p => p.UID).ToList();

            int cardholdersCount;
            using (var cardholdersRepository = _repositoryFactory.CreateCardholdersRepository())
            {
                // Counts cardholders owned by any of the deleted sites together, not per site.
                cardholdersCount = cardholdersRepository.Query(p => sitesUids.Contains(p.OwnerSiteUID)).Count();
            }

            // Any cardholder blocks the whole batch: with 3 cardholders the error carries "3" as
            // its parameter, an Errors step is reported, and nothing is removed from the store.
            if (cardholdersCount != 0)
            {
                response.Add(new ErrorData() { ErrorParams = new string[] { cardholdersCount.ToString() }, Message = "CannotDeleteOrganization_ThereAreStill_0_CardholdersBelongingToIt" });
                ActionTaskManager.SendNewAction(newActionTaskUID, removedSites, ActionTaskType.SitesDelete, ActionTypeStep.Errors);

                return response;
            }

            // The order matters: view nodes, assets and sharing links go first, and groups come
            // next. The site rows are deleted last, after nothing else points at them.
            DeleteSitesFromLogicalView(removedSites);

            DeleteAllAssetsForSites(removedSites);

            ManageSiteUnsharing(removedSites);
            // The default cardholder group is pointed at the "never" group and saved just before
            // the groups are removed, so the site no longer references a group that
            // DeleteMagsAndAgs is about to remove.
            using (var siteRepository = _repositoryFactory.CreateSiteRepository())
            {
                var sitesToUpdate = siteRepository.Query(p => sitesUids.Contains(p.UID)).ToList();
                sitesToUpdate.ForEach(s => s.DefaultCardholderMagUID = SecurityGroup.NeverUID);
                siteRepository.UpdateAll(sitesToUpdate);
            }
            DeleteMagsAndAgs(sitesUids, removedSites);
            _repository.DeleteAll(removedSites);

            var networkMonitorProxy = NetworkProxy;
            // The cache update and the name updates below use every requested site's UID,
            // including any that failed their check, not only removedSites.
            networkMonitorProxy.UpdateSiteCache(sites.Select(r => r.UID).ToList());
            ActionTaskManager.SendNewAction(newActionTaskUID, removedSites, ActionTaskType.SitesDelete, ActionTypeStep.Progress30);
            RalnonoServiceLocator.ReleaseProxy(networkMonitorProxy);

            sites.ForEach(
                c =>
                {
                    UserHelper.UpdateSiteName(c.UID);
                    _repository.UpdateSiteName(c.UID); 
                });
            SendUpdateToNM(removedSites);
            // DeleteMagsAndAgs also queues a client cache update for the same sites from its
            // background task, with different flags.
            SendClientCacheUpdate(removedSites, RefreshElementType.Delete, true, false, false);

            return response;
        }

        /// <summary>
        /// Shares one context across all sites, so every node removal is saved together by the
        /// single SaveChanges at the end.
        /// </summary>
        private void DeleteSitesFromLogicalView(List<Site> sitesToDelete)
        {
            using (var db= new RalnonoDatabaseContext())
            {
                foreach (var site in sitesToDelete)
                {
                    DeleteSiteChildren(site.UID.ToString(), db);
                }
                db.SaveChanges();
            }
        }

        private void DeleteSiteChildren(string EntityID, RalnonoDatabaseContext db)
        {

            // Compares the stored EntityID as a string with the site UID's string form. Only the
            // first matching node is taken, and its subtree is removed.
            var LV = db.LogicalViews.FirstOrDefault(p => p.EntityID.ToString() == EntityID);
            if (LV != null)
            {
                DeleteLVChildren(LV.id, db);
            }
        }

        /// <summary>
        /// Removes depth first: each child subtree goes before its parent. The removals stay
        /// pending in the context until the caller calls SaveChanges.
        /// </summary>
        private void DeleteLVChildren(int parentID, RalnonoDatabaseContext db)
        {
            var LVs = db.LogicalViews.Where(p => p.pid == parentID);
            if (LVs != null)
            {
                foreach (var a in LVs)
                {
                    DeleteLVChildren(a.id, db);
                }
            }
            var parent = db.LogicalViews.FirstOrDefault(p => p.id == parentID);
            if (parent != null)
            {
                db.LogicalViews.Remove(parent);
            }
            
        }

        /// <summary>
        /// In DeleteSites, uids and the UIDs of sitesToDelete are the same list. Link rows go
        /// first, then security groups with their links and linked access groups, then any access
        /// groups the sites still own.
        /// </summary>
        private void DeleteMagsAndAgs(List<Guid> uids, List<Site> sitesToDelete)
        {
            List<AccessGroup> ags = new List<AccessGroup>();

            var siteUIDs = sitesToDelete.Select(p => p.UID).ToList();
            List<Guid> agUIDs;
            using (var accessGroupRepository = _repositoryFactory.CreateAccessGroupRepository())
            {
                // Collects the UIDs of access groups owned by the sites so that their profile
                // links can be removed before the groups themselves.
                agUIDs = accessGroupRepository.Query(p => siteUIDs.Contains(p.OwnerSiteUID)).Select(q => q.UID).ToList();
            }

            using (var profiles_AccessGroupsRepository = _repositoryFactory.CreateProfiles_AccessGroupsRepository())
            {
                var profiles_AccessGroup = profiles_AccessGroupsRepository.Query(p => agUIDs.Contains(p.AccessGroupUID)).ToList();
                profiles_AccessGroup.ForEach(p => p.MarkAsDeleted());
                profiles_AccessGroupsRepository.DeleteAll(profiles_AccessGroup);
            }

            List<SecurityGroup> mags;
            using (var securityGroupRepository = _repositoryFactory.CreateSecurityGroupRepository())
            {
                // The include paths load each group's access-group links with their AccessGroup,
                // plus its profile links, so that the linked access groups can be marked without
                // extra queries.
                mags = securityGroupRepository.Query(p => uids.Contains(p.OwnerSiteUID), 
                    SecurityGroup.AccessGroups_SecurityGroupsName + "." + AccessGroups_SecurityGroups.AccessGroupName, 
                    SecurityGroup.Profiles_SecurityGroupsName).ToList();


                mags.ForEach(p =>
                {
                    p.MarkAsDeleted();
                    p.AccessGroups_SecurityGroups.ForEach(q => q.MarkAsDeleted());
                    p.AccessGroups_SecurityGroups.ForEach(r =>
                    {
                        r.AccessGroup.MarkAsDeleted();
                        ags.Add(r.AccessGroup);
                    });
                });

                // Saving with the second argument true deletes the groups together with the link
                // rows and access groups marked above.
                securityGroupRepository.DeleteAll(mags, true);
                _logger.Info(string.Format("Deleting {0} MAGS with descendants", mags.Count));
            }

            using (var accessGroupRepository = _repositoryFactory.CreateAccessGroupRepository())
            {
                // Overwrites the list built from the links: from here on ags holds only access
                // groups the sites own that are still in the store, and that list is the one the
                // refresh below reports.
                ags = accessGroupRepository.Query(p => uids.Contains(p.OwnerSiteUID)).ToList();
                ags.ForEach(p => p.MarkAsDeleted());
                accessGroupRepository.DeleteAll(ags);
                _logger.Info(string.Format("Deleting {0} AGS without ancestors", ags.Count));
            }

            // The refreshes run on a task that is not awaited, so they may reach clients after
            // DeleteSites has returned.
            Task.Run(() =>
            {
                WebServiceHelper.SendRefreshEntities(mags.Select(mag => mag.UID).ToList(), typeof(SecurityGroup), RefreshElementType.Delete, "");
                WebServiceHelper.SendRefreshEntities(ags.Select(ag => ag.UID).ToList(), typeof(AccessGroup), RefreshElementType.Delete, "");
                SendClientCacheUpdate(sitesToDelete, RefreshElementType.Delete, false, false, false);
            });

           
        }

        /// <summary>
        /// Detaches the deleted sites from each kind of entity that can be shared with them, one
        /// kind at a time in this fixed order.
        /// </summary>
        private void ManageSiteUnsharing(List<Site> sitesToDelete)
        {
            RemoveSitesFromUsers(sitesToDelete);
            RemoveSitesFromInputs(sitesToDelete);
            RemoveSitesFromOutputs(sitesToDelete);
            RemoveSitesFromReaders(sitesToDelete);
            RemoveSitesFromControllers(sitesToDelete);
            RemoveSitesFromNetworks(sitesToDelete);
            RemoveSitesFromHolidays(sitesToDelete);
            RemoveSitesFromAzs(sitesToDelete);
        }

        /// <summary>
        /// Alarm zones are loaded as InputGroup entities with their Sites. Each deleted site is
        /// removed from every zone it is shared with, so a zone shared with S1, S2 and S3 keeps
        /// only S2 when S1 and S3 are deleted.
        /// </summary>
        private void RemoveSitesFromAzs(List<Site> sitesToDelete)
        {
            using (var iGRepo = _repositoryFactory.CreateAlarmZoneRepository())
            {
                // The filter runs after Query returns, over every zone with its Sites loaded, and
                // keeps zones that reference at least one deleted site.
                var iGs = iGRepo.Query(t => true, InputGroup.SitesName).Where(t =>
                    t.Sites.Any(s => sitesToDelete.Any(r => r.UID == s.UID))).ToList();
                foreach (var site in sitesToDelete)
                {
                    foreach (var iG in iGs)
                    {
                        var siteFromIG = iG.Sites.FirstOrDefault(t => t.UID == site.UID);
                        if (siteFromIG != null)
                        {
                            iG.Sites.Remove(siteFromIG);
                        }
                    }
                }
                // The save, the log line and the refresh happen only when some zone changed; the
                // refresh marks the zones as dependent entities, not as deleted.
                if (iGs.Any())
                {
                    iGRepo.UpdateAll(iGs, true);
                    _logger.Info(string.Format("UNSHARING {0} ALARM-ZONES", iGs.Count));
                    WebServiceHelper.SendRefreshEntities(iGs.Select(iG => iG.UID).ToList(), typeof(InputGroup), RefreshElementType.DependentEntity);
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as the alarm-zone unsharing: load every holiday with its Sites,
        /// keep those naming a deleted site, drop those sites, and save and refresh only if any
        /// holiday matched.
        /// </summary>
        private void RemoveSitesFromHolidays(List<Site> sitesToDelete)
        {
            using (var holidaysRepository = _repositoryFactory.CreateHolidayRepository())
            {
                var holidays = holidaysRepository.Query(t => true, Holiday.SitesName).Where(t =>
                    t.Sites.Any(s => sitesToDelete.Any(r => r.UID == s.UID))).ToList();
                foreach (var site in sitesToDelete)
                {
                    foreach (var holiday in holidays)
                    {
                        var siteFromHoliday = holiday.Sites.FirstOrDefault(t => t.UID == site.UID);
                        if (siteFromHoliday != null)
                        {
                            holiday.Sites.Remove(siteFromHoliday);
                        }
                    }
                }
                if (holidays.Any())
                {
                    holidaysRepository.UpdateAll(holidays, true);
                    _logger.Info(string.Format("UNSHARING {0} HOLIDAYS", holidays.Count));
                    WebServiceHelper.SendRefreshEntities(holidays.Select(h => h.UID).ToList(), typeof(Holiday), RefreshElementType.DependentEntity);
                }
            }
        }
    }
}
