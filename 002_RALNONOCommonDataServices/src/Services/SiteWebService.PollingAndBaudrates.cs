/*
 * Sets up sites and controls their polling and line speed. New sites get copies of the root
 * holidays and an administrator profile. The service can check server registration, read and
 * switch a site's polling state, search sites, networks, controllers and readers by name into a
 * tree of thin objects, and unlock sites. Polling and baudrate changes queue an action and add a
 * completion subscription to the shared _disposables map, keyed by site UID for polling and by
 * task UID for baudrate jobs. Baudrate updates return their response at once and do the per-site
 * work on a background task.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using RALNONO.Common.Audit;
using RALNONO.Common.CustomTypes.Components;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Enums;
using RALNONO.Common.Entities;
using RALNONO.Common.Helpers;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.CustomTypes.Editable;
using RALNONO.NetworksAgent.API.DTO;
using WcfHelper.Common;
using Task = System.Threading.Tasks.Task;
using FullSite = RALNONO.Common.Entities.Site;
using RALNONO.Common.Dal;

using static RALNONO.Common.Collective.Constants;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using static RALNONO.Common.Collective.OptionClasses.UsedOptionClasses;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.TriggerData;

#endregion

namespace RALNONO.Common.Data.Services.Services
{
    public partial class SiteWebService : BaseWebService<FullSite>, ISiteWebService
    {
        #region Methods

        /// <summary>
        /// Copies every holiday flagged IsPropagatedToSites onto each given site, so 3 sites and 2
        /// such holidays give 6 new rows in one InsertAll call. When no holiday carries the flag it
        /// returns before building anything.
        /// </summary>
        private void PropagateHolidaysFromRootIfNeeded(IEnumerable<FullSite> sites)
        {
            using (var holidayRepo = _repositoryFactory.CreateHolidayRepository())
            {
                var rootHolidays = holidayRepo.Query(p => p.IsPropagatedToSites).ToList();
                if (rootHolidays.NotAny())
                    return;

                var clonedHolidays = new List<Holiday>();
                foreach (var site in sites)
                {
                    foreach (var rootHoliday in rootHolidays)
                    {
                        var clonedHoliday = rootHoliday.Clone();
                        // Tracking is paused while the copy's UID, owner and flags are rewritten,
                        // then resumed before MarkAsAdded, so the entity reaches InsertAll as an
                        // added row and not as an edit of its source.
                        clonedHoliday.StopTracking();
                        clonedHoliday.UID = Guid.NewGuid();
                        clonedHoliday.OwnerSiteUID = site.UID;
                        clonedHoliday.FromPropagation = true;
                        // Clearing the flag keeps the copy out of the IsPropagatedToSites query
                        // above. RootFatherHolidayUID still links the copy to the holiday it came
                        // from.
                        clonedHoliday.IsPropagatedToSites = false;
                        clonedHoliday.RootFatherHolidayUID = rootHoliday.UID;
                        clonedHoliday.StartTracking();
                        clonedHoliday.MarkAsAdded();
                        clonedHolidays.Add(clonedHoliday);
                    }
                }
                holidayRepo.InsertAll(clonedHolidays);
            }
        }

        /// <summary>
        /// Builds one administrator profile per site with read-write on setup, management and
        /// security. Each profile links to two security groups, agMagUIDs.Item2 plus a fixed group,
        /// and two access groups, agMagUIDs.Item1 plus a fixed group. All profiles are inserted
        /// together and then announced for refresh.
        /// </summary>
        private void AddAdminProfile(IEnumerable<FullSite> sites, Tuple<Guid, Guid> agMagUIDs)
        {
            var list = new List<Profile>();
            foreach (var site in sites)
            {
                // The name is the site name, an underscore and the localized "Administrator" text,
                // e.g. site "North" gives "North_" followed by that text.
                var profileNanme = site.Name + "_" + LanguageManager.LanguageContainer["Administrator"];
                var profile = new Profile
                {
                    UID = Guid.NewGuid(),
                    OwnerSiteUID = site.UID,
                    Name = profileNanme,
                    IsAdmin = true,
                    IsSecurityGroupEditor = true,
                    SetupAuthorization = (byte) SecurityLevelUI.ReadWrite,
                    ManagementAuthorization = (byte) SecurityLevelUI.ReadWrite,
                    SecurityAuthorization = (byte) SecurityLevelUI.ReadWrite
                };
                profile.Profiles_SecurityGroups.Add(new Profiles_SecurityGroups
                {
                    ProfileUID = profile.UID,
                    SecurityGroupUID = agMagUIDs.Item2
                });
                profile.Profiles_SecurityGroups.Add(new Profiles_SecurityGroups
                {
                    ProfileUID = profile.UID,
                    SecurityGroupUID = Guids.NoTimeNoWhereSecurityGroup
                });
                profile.Profiles_AccessGroups.Add(new Profiles_AccessGroups
                {
                    ProfileUID = profile.UID,
                    AccessGroupUID = agMagUIDs.Item1
                });
                profile.Profiles_AccessGroups.Add(new Profiles_AccessGroups
                {
                    ProfileUID = profile.UID,
                    AccessGroupUID = Guids.NoTimeNowhereAccessGroup
                });
                list.Add(profile);
            }
            using (var repository = _repositoryFactory.CreateProfileRepository())
            {
                repository.InsertAll(list, true);
            }
            // The refresh message carries only the new profile UIDs and is sent after InsertAll
            // has returned and the repository has been disposed.
            WebServiceHelper.SendRefreshEntities(list.Select(p => p.UID).ToList(), typeof(Profile),
                RefreshElementType.AssemblyCacheRefreshElements);
        }

        /// <summary>
        /// Runs raw SQL that sets SiteUID on the NetwokAgents rows matching the UID in the WHERE
        /// clause to the UID of one row from Sites picked by top(1).
        /// </summary>
        private static void AdjustForSplit()
        {
            var strQuery = string.Format(@"UPDATE NetwokAgents 
            SET SiteUID = (select top(1) UID from Sites) 
            WHERE UID = '00000000-0000-0000-0000-000000000000'");
            using (var db = RALNONODatabaseFactory.GetDB())
            {
                db.Database.ExecuteSqlCommand(strQuery);
            }
        }

        /// <summary>
        /// Returns true as soon as one configured server matches self through IsSame. It returns
        /// false when none matches, including when the configured list is empty.
        /// </summary>
        public bool IsServerRegistrationOK(ServerDefinition self)
        {
            var servers = WcfHelper.Common.XmlServicesConfiguration.Instance.Servers;
            foreach (var server in servers)
            {
                if (server.IsSame(self))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Reads IsPolling from the stored site and throws when no site has that UID, so callers
        /// can tell a missing site from one that is not polling.
        /// </summary>
        public bool IsSitePolling(Guid siteUID)
        {
            bool isSitePolling;
            using (var repository = _repositoryFactory.CreateSiteRepository())
            {
                var site = repository.Query(p => p.UID == siteUID).FirstOrDefault();

                if (site == null)
                    throw new Exception($"Site <{siteUID}> Not Found in database");

                isSitePolling = site.IsPolling;
            }
            return isSitePolling;
        }

        /// <summary>
        /// Builds a site, network, controller and reader tree from substring name matches at each
        /// level; e.g. term "Lab" matches "Lab 2" and "Main Lab". A match deep in the tree pulls in
        /// its parents through FindSiteAndAddToList or new thin network and controller nodes, so it
        /// still shows under its site.
        /// </summary>
        public List<ThinSite> SearchWholeStructure(string term, bool includeReaders = false, bool exludeLift = false)
        {
            var res = new List<ThinSite>();
            var sites = _repository.Query(s => s.Name.Contains(term));
            res.AddRange(sites.Select(s => new ThinSite(s)));

            // The network, controller and reader repositories stay open to the end, because later
            // steps query them again to fetch the parents of matched controllers and readers.
            var repoNet = _repositoryFactory.CreateNetworkRepository();
            var networks = repoNet.Query(n => n.Name.Contains(term));
            foreach (var network in networks)
            {
                var site = FindSiteAndAddToList(res, network);
                site.Networks.Add(new ThinNetwork(network));
            }

            var repoCtrl = _repositoryFactory.CreateControllerRepository();
            // When exludeLift is set, controllers whose Purpose is 2 are dropped here; the reader
            // step below checks the same value.
            var controllers = exludeLift
                ? repoCtrl.Query(c => c.Name.Contains(term) && c.Purpose != 2).ToList()
                : repoCtrl.Query(c => c.Name.Contains(term)).ToList();

            // layerTree is a deferred SelectMany over res, so each lookup also sees networks added
            // earlier in the loop. This keeps a network from being added twice when several
            // matched controllers share it.
            var layerTree = res.SelectMany(s => s.Networks);
            var repoReader = _repositoryFactory.CreateReaderRepository();
            if (controllers.Any())
            {
                var repoInput = _repositoryFactory.CreateInputRepository();
                var repoOutput = _repositoryFactory.CreateOutputRepository();
                var repoLR = _repositoryFactory.CreateLocalReflexRepository();

                foreach (var controller in controllers)
                {
                    var relatedNetwork = layerTree.FirstOrDefault(n => n.UID == controller.NetworkUID);
                    // The controller's network has not been matched by name yet, so it is loaded,
                    // attached to its site, and that site is added to res when needed.
                    if (relatedNetwork == null)
                    {
                        var realNetwork = repoNet.Query(n => n.UID == controller.NetworkUID).FirstOrDefault();
                        var site = FindSiteAndAddToList(res, realNetwork);
                        relatedNetwork = new ThinNetwork(realNetwork);
                        site.Networks.Add(relatedNetwork);
                    }
                    var tctrl = new ThinController(controller);
                    // Four count queries run for each controller, so 10 matched controllers cost
                    // 40 extra queries.
                    tctrl.ReadersNum = repoReader.Query(r => r.ControllerUID == tctrl.UID).Count();
                    tctrl.OutputNum = repoOutput.Query(o => o.ControllerUID == tctrl.UID).Count();
                    tctrl.InputsNum = repoInput.Query(i => i.ControllerUID == tctrl.UID).Count();
                    tctrl.LocalReflexNum = repoLR.Query(lr => lr.ControllerUID == tctrl.UID).Count();
                    relatedNetwork.Controllers.Add(tctrl);
                }
                // Input, output and local reflex repositories are used only for these counts, so
                // they are disposed as soon as the controller loop ends.
                repoInput.Dispose();
                repoOutput.Dispose();
                repoLR.Dispose();
            }

            if (includeReaders)
            {
                var readers = repoReader.Query(r => r.Name.Contains(term));

                // controllerTree is deferred too, so a controller node created for one reader is
                // found again for later readers of the same controller and not duplicated.
                var controllerTree = res.SelectMany(s => s.Networks).SelectMany(n => n.Controllers);
                if (readers.Any())
                {
                    foreach (var reader in readers)
                    {
                        var realController =
                            repoCtrl.Query(c => c.UID == reader.ControllerUID).FirstOrDefault();
                        // The database controller is used only when the tree has no node for it
                        // yet; otherwise the readers go under the existing thin controller.
                        var relatedController = controllerTree.FirstOrDefault(c => c.UID == reader.ControllerUID);

                        //Inside the new method option, the lift will be managed in another tree. Not in the one of SearchWholeNetwork (sites)
                        if (relatedController == null)
                        {
                            // Controllers with Purpose 2 were kept out of the tree above, so when
                            // exludeLift is set a reader whose controller has that Purpose is
                            // skipped here.
                            if (exludeLift)
                            {
                                if (realController != null && realController.Purpose == 2)
                                {
                                    continue;
                                }
                            }

                            var network =
                                layerTree.FirstOrDefault(n => n.UID == realController.NetworkUID);
                            if (network == null)
                            {
                                var realNetwork =
                                    repoNet.Query(n => n.UID == realController.NetworkUID).FirstOrDefault();
                                var site = FindSiteAndAddToList(res, realNetwork);
                                network = new ThinNetwork(realNetwork);
                                site.Networks.Add(network);
                            }
                            relatedController = new ThinController(realController);
                            network.Controllers.Add(relatedController);
                        }
                        // The Clone() result, not the queried reader entity, is what gets attached
                        // to the thin controller.
                        var cloned = reader.Clone();
                        relatedController.Readers.Add(cloned);
                    }
                }
            }

            // The repositories shared across steps are disposed only here, after the reader step
            // no longer needs them.
            repoCtrl.Dispose();
            repoNet.Dispose();
            repoReader.Dispose();
            return res;
        }

        /// <summary>
        /// Looks up the site and, when it is missing, logs and returns before anything is queued,
        /// subscribed or audited. Otherwise it queues a background start action, subscribes to
        /// completion, sets both polling flags, asks NetworkProxy to start, and audits.
        /// </summary>
        public void StartAllPolling(Guid siteUID)
        {
            Site poolingstartedSite;
            using (var repository = _repositoryFactory.CreateSiteRepository())
            {
                var site = repository.Query(p => p.UID == siteUID).FirstOrDefault();
                poolingstartedSite = site;
                if (site == null)
                {
                    _logger.Error(string.Format("SITE <{0} NOT FOUND", siteUID));
                    return;
                }
                var taskUID = Guid.NewGuid();
                ActionTaskManager.SendNewAction(taskUID, new List<Site> { site },
                                                ActionTaskType.StartSitePolling, ActionTypeStep.Single,
                                                SystemTaskProgressType.Background);
            }
            // Completion is matched on OperationUID equal to siteUID, so the subscription is keyed
            // by site; _disposables.Add with a key that is already present releases the earlier
            // entry and keeps the new one.
            var disposable = _completePollingTrigger.Where(z => (z.Data as CompletePollingTriggerData).OperationUID == siteUID)
                                                    .Subscribe(PollingComplete);
            _disposables.Add(siteUID, disposable);

            // The stored flag is set before NetworkProxy is called, so it shows the requested
            // state and not a confirmed one.
            UpdateSitePollingRepository(siteUID, true);
            // This flag carries no site UID, so it reflects the last start or stop call for any
            // site.
            ControllerWebServiceHelper.IsSitePolling = true;

            //Audit
            var channelInfo = new ChannelInfo
            {
                UserName = WcfUserName,
                UserUID = WcfUserUID,
                WorkstationName = WcfWorkstationName
            };
            // channelInfo passes the WCF caller's user name, user UID and workstation along with
            // the request.
            NetworkProxy.StartAllPolling(siteUID, channelInfo);

            // poolingstartedSite is non-null here because a missing site returned earlier. The
            // audit records the entity as read at the start.
            AuditHelper.AuditCollection(new[] { poolingstartedSite }, GetName,
                                        AuditOperations.SitePollingStarted,
                                        poolingstartedSite.UID, poolingstartedSite.Name);
        }

        /// <summary>
        /// Does the same as StartAllPolling but queues StopSitePolling, writes false to both flags,
        /// calls StopAllPolling on the proxy and audits SitePollingStopped.
        /// </summary>
        public void StopAllPolling(Guid siteUID)
        {
            Site poolingStoppedSite;
            using (var repository = _repositoryFactory.CreateSiteRepository())
            {
                var site = repository.Query(p => p.UID == siteUID).FirstOrDefault();
                poolingStoppedSite = site;
                if (site == null)
                {
                    _logger.Error(string.Format("SITE <{0} NOT FOUND", siteUID));
                    return;
                }

                var taskUID = Guid.NewGuid();
                ActionTaskManager.SendNewAction(taskUID, new List<Site> { site },
                                                ActionTaskType.StopSitePolling, ActionTypeStep.Single,
                                                Collective.Enums.SystemTaskProgressType.Background);
            }
            // Same completion subscription as StartAllPolling, keyed by siteUID; a stop issued
            // while a start entry for the same site is still present replaces that entry on Add.
            var disposable = _completePollingTrigger.Where(z => (z.Data as CompletePollingTriggerData).OperationUID == siteUID)
                                                    .Subscribe(PollingComplete);
            _disposables.Add(siteUID, disposable);

            UpdateSitePollingRepository(siteUID, false);
            // Like the start path, this flag is not keyed by site, so stopping any site sets it to
            // false.
            ControllerWebServiceHelper.IsSitePolling = false;

            //Audit
            var channelInfo = new ChannelInfo
            {
                UserName = WcfUserName,
                UserUID = WcfUserUID,
                WorkstationName = WcfWorkstationName
            };
            NetworkProxy.StopAllPolling(siteUID, channelInfo);
            AuditHelper.AuditCollection(new[] { poolingStoppedSite }, GetName,
                                        AuditOperations.SitePollingStopped,
                                        poolingStoppedSite.UID, poolingStoppedSite.Name);
        }

        /// <summary>
        /// Sets UpdateStatus back to None for each site whose UID is listed, saves them and pushes
        /// them to the client caches. UIDs that match no site are ignored.
        /// </summary>
        public void UnlockSites(IEnumerable<Guid> siteUIDs)
        {
            var sites = _repository.Query(p => siteUIDs.Contains(p.UID)).ToList();
            sites.ForEach(p => p.UpdateStatus = (byte)SiteUpdateStatus.None);
            _repository.UpdateAll(sites);
            SendClientCacheUpdate(sites, RefreshElementType.AssemblyCacheRefreshElements, true);
        }



        /// <summary>
        /// Checks that changes are allowed and returns the prepared response at once, while the
        /// per-site jobs run on a Task.Run. The returned response therefore says nothing about job
        /// outcomes. When the check fails, nothing is started.
        /// </summary>
        public ServiceResponse UpdateSiteBaudrates(IEnumerable<Site> sites, bool propagateOptions = true, Guid? sessionKey = null)
        {
            var response = new ServiceResponse();
            WebServiceHelper.PrepareServiceResponse(response, sites, "UpdateSite_0_", "Update_0_Sites");

            var changesAllowed = WebServiceHelper.CheckEntitiesIfChangesAreAllowed(sites, response);
            if (!changesAllowed) return response;

            Task.Run(() =>
            {
                foreach (var site in sites)
                {
                    var jobUID = Guid.NewGuid();
                    var taskUID = Guid.NewGuid();
                    // Registers the task and job UID pair with the result registrator for
                    // CompleteTaskTriggerData before the job is processed.
                    JobResultRegistrator<CompleteTaskTriggerData, RALNONO.Common.Triggers.CompleteTaskTrigger>.AddTaskJob(taskUID, jobUID);

                    var unclonedSites = new List<Site> { site };
                    // The site is marked InProgress and pushed to clients before its job starts;
                    // UnlockSites is the method shown here that puts the status back to None.
                    site.UpdateStatus = (byte)SiteUpdateStatus.InProgress;
                    _repository.UpdateAll(unclonedSites);
                    SendClientCacheUpdate(unclonedSites, RefreshElementType.AssemblyCacheRefreshElements, true);

                    ActionTaskManager.SendNewAction(taskUID, sites, ActionTaskType.ChangingCommunicationBaudrate, ActionTypeStep.Pre);

                    // Each site gets a fresh taskUID, so its completion subscription has its own
                    // key in _disposables and does not replace another site's entry.
                    var disposable = _completeTaskTrigger.Where(p => (p.Data as CompleteTaskTriggerData).TaskUID == taskUID)
                        .Subscribe(z => CompleteBaudrateUpdate(z.Data as CompleteTaskTriggerData));
                    _disposables.Add(taskUID, disposable);

                    // The job carries the site's Baudrate cast to the enum and a clone of the
                    // site, both taken when the job is built.
                    var job = new ChangeSiteBaudeRateJob
                    {
                        JobUID = jobUID,
                        SiteBaudrate = (Baudrate)site.Baudrate,
                        SiteToChange = (Site)site.Clone(),
                    };
                    WebServiceHelper.ProcessJob(taskUID, job, unclonedSites, ActionTaskType.ChangingCommunicationBaudrate);
                }

                // The first site in input order sets the option value; e.g. sites A at 9600 and B
                // at 19200 make the option 9600.
                var mostRecentSite = sites.First();

                if (propagateOptions)
                {
                    // SetEnumValue runs before the comparison. Options are saved only when the
                    // first site's baudrate differs from the option's enum int value, so an
                    // unchanged rate triggers no save.
                    CommunicationSettingGroup.Instance.BaudRate.SetEnumValue();
                    if (mostRecentSite.Baudrate != CommunicationSettingGroup.Instance.BaudRate.GetEnumIntValue())
                    {
                        CommunicationSettingGroup.Instance.BaudRate.SetValueFromEnum((Baudrate)mostRecentSite.Baudrate);
                        var optionService = MefServiceLocator.GetInstance<IOptionWebService>();
                        // sessionKey is passed unchanged to SaveActualOptions and may be null when
                        // the caller gave none.
                        optionService.SaveActualOptions(sessionKey);
                    }
                }

            });

            return response;
        }


        #endregion
    }
}
