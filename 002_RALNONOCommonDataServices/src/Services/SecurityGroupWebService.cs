/*
 * Manages security groups (called MAGs in the method names) through a repository: list, name and
 * reader queries, plus insert, update and delete, with each change passed on to the action task
 * manager and the client cache. Inserts and plain updates write to the repository, then send a
 * task action and a cache refresh. Updates that need a download go through the MAG helper with
 * screens locked, and ReleaseAfterCatch unlocks them. Deletes first drop groups still tied to
 * cardholders or departments, then either delete at once or start a lift job whose results come
 * back through SpecialCompleteTask. Profile link rows are added on insert and removed on delete.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Linq.Expressions;
using RALNONO.Aspects;
using RALNONO.Common.Attributes;
using RALNONO.Common.Attributes.Validation;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Logging;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.Components;
using RALNONO.Common.CustomTypes.Core;
using RALNONO.Common.CustomTypes.Editable;
using RALNONO.Common.CustomTypes.Validation;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Data.Services.Helpers;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Entities;
using RALNONO.Common.Extention;
using RALNONO.Common.Interfaces;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Triggers;
using log4net;
using RxTriggers.SignalR.Common;
using WcfHelper.Common;
using RALNONO.NetworksAgent.API.DTO;
using static RALNONO.Common.Collective.Constants;
using RALNONO.Common.CustomTypes.TriggerData;

namespace RALNONO.Common.Data.Services.Services
{
    /// <summary>
    /// Exported through MEF under ISecurityGroupWebService, so callers get this class from the
    /// container by interface. It also registers itself as a name source for unique-name checks
    /// (see Register and GetAllNames).
    /// </summary>
    [Export(typeof(ISecurityGroupWebService))]
    public class SecurityGroupWebService : BaseWebService<SecurityGroup>, ISecurityGroupWebService, IRegisterService, INamesCheckable
    {
        /// <summary>
        /// Static and shared by all instances; the same logger is passed to the base constructor,
        /// so base and derived code log under this type.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof(SecurityGroupWebService));
        private readonly ISecurityGroupRepository _repository;

        public SecurityGroupWebService() : base(_logger)
        {
            // _repositoryFactory belongs to the base class, and the base constructor has run by
            // this point, so the factory is usable here. This repository is held for the life of
            // the service and is not disposed, unlike the short-lived repositories opened in using
            // blocks below.
            _repository = _repositoryFactory.CreateSecurityGroupRepository();
            _resultTrigger = TriggersCenter.GetTriggerByType(typeof(ResultTrigger), true);
        }

        private RxTriggers.SignalR.Common.Triggers.ITrigger _resultTrigger { get; set; }

        /// <summary>
        /// Base handling runs first, then lift clean-up. The cast throws InvalidCastException if
        /// the trigger data is any other CompleteTaskTriggerData subtype, so this override expects
        /// job result data only.
        /// </summary>
        public override void SpecialCompleteTask(ActionTaskType type, CompleteTaskTriggerData completeTaskTriggerData)
        {
            base.SpecialCompleteTask(type, completeTaskTriggerData);
            var completeJobResultData = (CompleteJobResultData)completeTaskTriggerData;
            var results = completeJobResultData.Results;

            // A null result list skips lift handling; base completion has still run.
            if (results != null)
            {
                ManageLiftCleaningAfterNmReturns(type, results);
            }
        }

        /// <summary>
        /// Finishes lift jobs returned by the job run and, for DeleteMAG, removes the group each
        /// job named. Child results are searched first; top-level results are searched only when no
        /// child is a LiftJobResult, so a run never handles both levels.
        /// </summary>
        private void ManageLiftCleaningAfterNmReturns(ActionTaskType type, List<JobResult> results)
        {
            // SelectMany flattens ChildsResults of every result. For example, two results with
            // children [Lift, Other] and [Lift] give two LiftJobResult items.
            var liftJobResult = results.SelectMany(p => p.ChildsResults)
                .Where(q => q is LiftJobResult)
                .Cast<LiftJobResult>()
                .ToList();

            if (liftJobResult.Any())
            {
                liftJobResult.ForEach(p =>
                {
                    // Each lift job is completed before its group is touched, so the lift side
                    // finishes even when no group is found or the type is not DeleteMAG.
                    LiftWebServiceHelper.CompleteLiftJob(p);
                    if (p.LagUIDToManage.HasValue)
                    {
                        // In this branch the group is loaded even for non-delete types, but it is
                        // only changed for DeleteMAG. Its profile links are not included here,
                        // unlike the top-level branch.
                        var mag = _repository.Query(r => r.UID == p.LagUIDToManage.Value).FirstOrDefault();
                        if (type == ActionTaskType.DeleteMAG)
                        {
                            if (mag != null)
                            {
                                // The entity is marked deleted before DeleteAll and placed in a
                                // one-item list, because DeleteAll and SendClientCacheUpdate both
                                // take collections.
                                mag.MarkAsDeleted();
                                var mags = new List<SecurityGroup> { mag };
                                _repository.DeleteAll(mags);
                                SendClientCacheUpdate(mags, RefreshElementType.Delete, true);
                            }
                        }
                    }
                });
            }
            else
            {
                var liftJobResults =
                    results.Where(q => q is LiftJobResult).Cast<LiftJobResult>().ToList();
                if (liftJobResults.Any())
                {
                    liftJobResults.ForEach(jobResult =>
                    {
                        LiftWebServiceHelper.CompleteLiftJob(jobResult);
                        if (jobResult.LagUIDToManage.HasValue && type == ActionTaskType.DeleteMAG)
                        {
                            // Profiles_SecurityGroups is included so that each profile link can be
                            // marked deleted together with the group in the same DeleteAll call.
                            var securityGroup = _repository.Query(r => r.UID == jobResult.LagUIDToManage.Value, SecurityGroup.Profiles_SecurityGroupsName).FirstOrDefault();
                            if (securityGroup != null)
                            {
                                securityGroup.MarkAsDeleted();
                                securityGroup.Profiles_SecurityGroups.ForEach(q => q.MarkAsDeleted());
                                var sgs = new List<SecurityGroup> { securityGroup };
                                _repository.DeleteAll(sgs);
                                SendClientCacheUpdate(sgs, RefreshElementType.Delete, true);
                            }
                        }
                    });
                }
            }
        }

        public IList<SecurityGroup> GetSecurityGroupFromUIDs(IEnumerable<Guid> uids)
        {
            // Returns only groups that exist; UIDs with no match are dropped silently, and an
            // empty input gives an empty list.
            var securitiGroups = _repository.Query(p => uids.Contains(p.UID)).ToList();

            return securitiGroups;
        }

        public IList<SecurityGroup> GetSecurityGroupForSites(IEnumerable<Guid> uids)
        {
            // Returns groups owned by any of the given sites plus the NoTimeNoWhere group,
            // whatever its owner. Names starting with "~" are filtered out, the same filter used
            // by GetAllSecurityGroups, GetAllMagsForSite and GetAllNames.
            var securitiGroups = _repository.Query(p => (uids.Contains(p.OwnerSiteUID) || p.UID == Guids.NoTimeNoWhereSecurityGroup) && !p.Name.StartsWith("~")).ToList();

            return securitiGroups;
        }

        public IList<SecurityGroup> GetAllSecurityGroups()
        {
            var securitiGroups = _repository.Query(p => !p.Name.StartsWith("~")).ToList();

            return securitiGroups;
        }

        /// <summary>
        /// Bulk insert for imports. Any exception is logged and swallowed, so callers get no
        /// failure signal; the cache update runs only if InsertAll succeeds.
        /// </summary>
        public void InsertMagsForImport(IEnumerable<RALNONO.Common.Entities.SecurityGroup> mags)
        {
            try
            {
                _repository.InsertAll(mags);
                SendClientCacheUpdate(mags);
            }
            catch (Exception e)
            {
                _logger.Error(e.Message, e);
            }
        }

        public SecurityGroup GetSecurityGroupByName(string name)
        {
            // Case-insensitive match through ToLower on both sides; when more than one group
            // matches, FirstOrDefault picks one without any ordering, and no match gives null.
            var securitiGroup = _repository.Query(p => p.Name.ToLower() == name.ToLower()).FirstOrDefault();
            return securitiGroup;
        }

        public SecurityGroup GetFullSecurityGroup(Guid uid)
        {
            // The include path loads group → AccessGroups_SecurityGroups → AccessGroup →
            // AccessGroupUnits in a single query.
            var securityGroup = _repository
                .Query(m => m.UID == uid, SecurityGroup.AccessGroups_SecurityGroupsName + "." + AccessGroups_SecurityGroups.AccessGroupName + "." + AccessGroup.AccessGroupUnitsName).FirstOrDefault();


            if (securityGroup == null)
            {
                return null;
            }
            // Link rows are marked unchanged before cloning, so the client copy does not show them
            // as pending changes.
            securityGroup.AccessGroups_SecurityGroups.ToList().ForEach(r => r.MarkAsUnchanged());
            // The client gets a clone made with the group cloner, not the tracked entity. The card
            // count request goes out for the same UID before the clone is returned.
            var securityGroupForClient = securityGroup.Clone(EntityCloners.SecurityGroupCloner);
            CheckNumberOfConnectedCards(securityGroupForClient.UID);
            return securityGroupForClient;
        }

        [ResponseCatchAspect]
        public void ConvertAGsToMAG(Guid cardholderUID, bool convertAllSimilarCardholders, string magName)
        {
            // The repository returns a tuple: Item1 is the new group (null means nothing was
            // converted), and Item2 and Item3 are ';'-separated lists of access group UIDs left
            // unprocessed for passwords and for cards.
            var tuple = _repository.ConvertAGsToMAG(cardholderUID, convertAllSimilarCardholders, magName);
            var magToMan = tuple.Item1;
            if (magToMan != null)
            {
                var entitiesMan = new[] { magToMan };
                ActionTaskManager.SendNewAction(Guid.NewGuid(), entitiesMan, ActionTaskType.AddMAG);
                SendClientCacheUpdate(entitiesMan, RefreshElementType.Update, true);

                var notProcessedPasswords = tuple.Item2;
                var notProcessedCards = tuple.Item3;
                if (!string.IsNullOrEmpty(notProcessedPasswords) || !string.IsNullOrEmpty(notProcessedCards))
                {
                    //fire message
                    var str = notProcessedPasswords + notProcessedCards;
                    // The two lists are joined and split on ';', and empty pieces are dropped. For
                    // example, "A;B;" + "C;" becomes "A;B;C;", which splits into A, B, C and a
                    // trailing "", leaving three ids. Guid.Parse throws on any piece that is not a
                    // GUID.
                    var agsIds = str.Split(';').Where(q => !q.IsNullOrEmpty()).ToList();
                    var agsGuids = agsIds.Select(p => Guid.Parse(p)).ToList();
                    IList<AccessGroup> ags;
                    using (var repository = _repositoryFactory.CreateAccessGroupRepository())
                    {
                        // The access group repository is scoped to this query and disposed before
                        // the trigger fires.
                        ags = repository.Query(p => agsGuids.Contains(p.UID)).ToList();
                    }
                    var magInfo = new ItemId(magToMan.Name, magToMan.UID);
                    MagWebServiceHelper.FireAgChangeTrigger(ags, AccessGroupChangeAction.ConvertedToMag, magInfo);
                }
            }
        }

        public void UnlockMags()
        {
            // Resolves the system service through the MEF locator at call time instead of holding
            // a reference to it.
            var webService = MefServiceLocator.GetInstance<ISystemWebService>();
            webService.UnlockAllMagSystemOperations();
        }

        public List<Guid> GetReaderUIDsOfMagUID(Guid magUID)
        {
            List<Guid> readerUIDsOfMagUID;
            using (var agSGRepo = _repositoryFactory.CreateAccessGroupSecurityGroupRepository())
            {
                // Goes from the group through its access group links to each access group's units
                // and gathers their ReaderUID values. A reader shared by two access groups appears
                // twice, since there is no Distinct.
                readerUIDsOfMagUID = agSGRepo
                    .Query(p => p.SecurityGroupUID == magUID, AccessGroups_SecurityGroups.AccessGroupName + "." + AccessGroup.AccessGroupUnitsName)
                    .SelectMany(u => u.AccessGroup.AccessGroupUnits.Select(p => p.ReaderUID)).ToList();
            }

            return readerUIDsOfMagUID;
        }

        public List<Guid> GetReaderUIDsNotConnectedToMagUID(Guid magUID)
        {
            // Builds the connected list with a separate query first, then asks the reader
            // repository for every reader whose UID is not in that list. With no connected
            // readers, all reader UIDs are returned.
            var readersConnectedToMagUIDs = GetReaderUIDsOfMagUID(magUID);
            List<Guid> readerUIDsNotOfMagUID;
            using (var agRepo = _repositoryFactory.CreateReaderRepository())
            {
                readerUIDsNotOfMagUID = agRepo
                    .Query(p => !readersConnectedToMagUIDs.Contains(p.UID))
                    .Select(q => q.UID).ToList();
            }

            return readerUIDsNotOfMagUID;
        }

        public int GetVisitorsAttachedNum(Guid magUID)
        {
            Guid visitorUID;
            var result = 0;
            // The fixed GUID literal is parsed each call; the count runs only if parsing succeeds,
            // and otherwise 0 is returned.
            if (Guid.TryParse("22222222-2222-2222-2222-222222222222", out visitorUID))
            {
                using (var cardholdersRepository = _repositoryFactory.CreateCardholdersRepository())
                {
                    // Counts cardholders whose nullable SecurityGroupUID equals magUID and whose
                    // cardholder type matches the parsed UID; the type is included so
                    // CardholderType.UID can be read.
                    result = cardholdersRepository.Query(
                        p => p.SecurityGroupUID.HasValue && p.SecurityGroupUID.Value == magUID && p.CardholderType.UID == visitorUID,
                        Cardholder.CardholderTypeName).Count();
                }
            }

            return result;
        }

        public List<SecurityGroup> GetAllMagsForSite(Guid siteUID)
        {
            // Includes the site's own groups plus the NeverUID group, drops "~" names and sorts by
            // Name.
            var mags = _repository.Query(p => (p.OwnerSiteUID == siteUID || p.UID == SecurityGroup.NeverUID) && !p.Name.StartsWith("~")).OrderBy(p => p.Name).ToList();

            return mags;
        }

        public SecurityGroup GetSecurityGroup(Guid securityGroupUID)
        {
            var securityGroup = _repository.Query(t => t.UID == securityGroupUID).FirstOrDefault();
            return securityGroup;
        }

        public Guid GetAlwaysMagUID(Guid ownerSiteUid)
        {
            // Picks a site's anytime-anywhere group other than the global AnyTimeAnyWhere one.
            // First throws InvalidOperationException when the site has none.
            return _repository
                .Query(p => p.OwnerSiteUID == ownerSiteUid && p.IsAnyTimeAnyWhere && p.UID != SecurityGroup.AnyTimeAnyWhereUID)
                .Select(p => p.UID).First();
        }

        /// <summary>
        /// Splits the input into deletable groups, which are returned, and blocked ones, which add
        /// an ErrorData to serviceResponse. First throws if a group UID is not in the repository.
        /// </summary>
        public List<SecurityGroup> CheckSecurityGroupForDelete(IEnumerable<SecurityGroup> securityGroups, ServiceResponse serviceResponse)
        {
            var resultList = new List<SecurityGroup>();
            securityGroups.ForEach(sg =>
            {
                var entity = _repository.Query(s => s.UID == sg.UID, SecurityGroup.CardholdersName, SecurityGroup.DepartmentsName).First();
                if (entity.Cardholders.NotAny() && entity.Departments.NotAny())
                {
                    resultList.Add(sg);
                }
                else
                {
                    // When a group has both cardholders and departments, only the cardholder error
                    // is reported.
                    if (entity.Cardholders.Any())
                    {
                        serviceResponse.Add(new ErrorData
                        {
                            Message = "_0_AttachedToCardholdersItCannotBeDeleted",
                            ErrorParams = new[] { sg.Name },
                            SenderUid = sg.UID,
                            SenderType = sg.GetType().AssemblyQualifiedName
                        });
                    }
                    else
                    {
                        // Only the first attached department is named in the error.
                        var departmentName = entity.Departments.First().Name;
                        serviceResponse.Add(new ErrorData
                        {
                            Message = "_0_IsAttachedToTheDepartment_1__ItCannotBeDeleted",
                            ErrorParams = new[] { sg.Name, departmentName },
                            SenderUid = sg.UID,
                            SenderType = sg.GetType().AssemblyQualifiedName
                        });
                    }
                }
            });

            return resultList;
        }

        [ResponseCatchAspect]
        public ServiceResponse DeleteSecurityGroups(IEnumerable<SecurityGroup> entities)
        {
            var serviceResponse = Response;
            // Fills the response's default messages, either singular or plural, before any checks
            // add errors to it.
            WebServiceHelper.PrepareServiceResponse(serviceResponse, entities, "DeleteMAG_0_", "Delete_0_MAGs");
            var resultList = CheckSecurityGroupForDelete(entities, serviceResponse);
            if (resultList.Any())
            {
                // The reflex check uses only the first deletable group's UID and decides the path
                // for the whole list.
                if (!LiftWebServiceHelper.DoesHaveMagSomeConnectedReflexes(resultList.First().UID))
                {
                    var clonedList = new List<SecurityGroup>();
                    // Works on clones, so MarkAsDeleted does not change the caller's entities. The
                    // profile links for each group are deleted through their own repository before
                    // the group DeleteAll.
                    resultList.ForEach(p => clonedList.Add(p.Clone()));
                    clonedList.ForEach(e =>
                    {
                        e.MarkAsDeleted();
                        DeleteSecurityGroupForAllProfiles(e.UID);
                    });
                    _repository.DeleteAll(clonedList);
                    ActionTaskManager.SendNewAction(Guid.NewGuid(), clonedList, ActionTaskType.DeleteMAG);
                    SendClientCacheUpdate(clonedList, RefreshElementType.Delete);
                }
                else
                {
                    var sg = resultList.First();
                    // When reflexes are connected, only the first group is sent as a lift job; the
                    // actual removal happens later in ManageLiftCleaningAfterNmReturns once the
                    // job returns DeleteMAG results.
                    var job = LiftWebServiceHelper.GetJobForDeletingMag(sg.UID);
                    StartTaskForEntitiesAndSendJob(job, ActionTaskType.DeleteMAG, new List<SecurityGroup> { sg });
                }
            }

            return serviceResponse;
        }

        public List<string> GetAllNames(Guid detectUID)
        {
            // Excludes the entity with detectUID, so a group being renamed is not compared with
            // its own current name, and it also excludes "~" names.
            var names = _repository.Query(p => p.UID != detectUID && !p.Name.StartsWith("~")).Select(sg => sg.Name).ToList();
            return names;
        }

        [ResponseCatchAspect]
        public ServiceResponse InsertSecurityGroups(IEnumerable<SecurityGroup> entities, Guid profileGuid)
        {
            // The profile UID is passed on as the user profile for granting authorization on the
            // new groups.
            Guid userUid = profileGuid;

            var serviceResponse = Response;
            // Set before any work, so the flag is already on if a later step throws.
            UseReleaseFunctionOnCatch = true;
            var securityGroups = entities as SecurityGroup[] ?? entities.ToArray();
            securityGroups.ForEach(ObjectPreparer.PrepareObject);
            // Validate returns only the entities that pass and records errors in serviceResponse.
            // The access unit check and AG unification then run on that filtered list.
            var resultList = securityGroups.Validate(serviceResponse);
            AccessGroupSectionHelper.CheckAccessUnits(resultList, serviceResponse, null);
            AccessGroupSectionHelper.UnifyAgsIntoMags(resultList);
            // If nothing is valid, no insert, profile grant or action is sent, and the response
            // carries only errors.
            if (resultList.NotAny())
                return serviceResponse;

            _repository.InsertAll(resultList);
            // Profile links are inserted after the groups exist, once per group, using each
            // group's own owner site.
            resultList.ForEach(sg => UpdateSecurityGroupForProfiles(sg.UID, sg.OwnerSiteUID, userUid));

            ActionTaskManager.SendNewAction(Guid.NewGuid(), resultList, ActionTaskType.AddMAG);
            SendClientCacheUpdate(resultList);
            return serviceResponse;
        }


        public void Register()
        {
            // Registers this service as the name source for UniqueNameAttribute under the key
            // "SecurityGroupNameComparer"; the same key must be used where the attribute is
            // applied.
            UniqueNameAttribute.AddRepository("SecurityGroupNameComparer", this);
        }

        [ResponseCatchAspect]
        public ServiceResponse UpdateSecurityGroups(IEnumerable<SecurityGroup> entities, bool forceDownload = false)
        {
            var serviceResponse = Response;
            UseReleaseFunctionOnCatch = true;
            var securityGroups = entities as SecurityGroup[] ?? entities.ToArray();
            securityGroups.ForEach(ObjectPreparer.PrepareObject);
            var resultList = securityGroups.Validate(serviceResponse);

            if (resultList.NotAny())
                return serviceResponse;

            // A download is needed if DoTheNewEntitiesNeedToDownload finds a change or the caller
            // forces one. In that case the MAG helper does the update and its response is merged
            // into this one with +=.
            var forDownload = DoTheNewEntitiesNeedToDownload(resultList) || forceDownload;
            if (forDownload)
            {
                // Screens are locked before the helper update; ReleaseAfterCatch unlocks them if
                // an exception is caught.
                MagWebServiceHelper.LockScreens();
                serviceResponse += MagWebServiceHelper.UpdateSecurityGroups(resultList, true, null, WcfWorkstationName, forceDownload: forceDownload);
            }
            else
            {
                // This updates only the validated resultList and sends it with the change action.
                _repository.UpdateAll(resultList);
                // The change action is sent after UpdateAll, so it refers to the stored state.
                ActionTaskManager.SendNewAction(Guid.NewGuid(), resultList, ActionTaskType.ChangeMAG);
                SendClientCacheUpdate(resultList);
            }

            return serviceResponse;
        }

        protected override bool CheckDownloadable(SecurityGroup newEntity, SecurityGroup oldEntity)
        {
            // Decides per entity pair, from the new and old versions, whether the change requires
            // a download.
            return EntityDownloadableValidator.CheckShouldBeDownloaded(newEntity, oldEntity);
        }

        protected override IEnumerable<SecurityGroup> GetEntitiesFromUIDs(IEnumerable<Guid> uids)
        {
            // Loads the groups with the access group and unit graph, then rebuilds each group's
            // link collection from a separate link query.
            var include = SecurityGroup.AccessGroups_SecurityGroupsName + "." + AccessGroups_SecurityGroups.AccessGroupName + "." + AccessGroup.AccessGroupUnitsName;
            var securityGroups = _repository.Query(p => uids.Contains(p.UID), include).ToList();
            using (var agSgrepo = _repositoryFactory.CreateAccessGroupSecurityGroupRepository())
            {
                foreach (var securityGroup in securityGroups)
                {
                    // Tracking is stopped while the collection is replaced and refilled, so the
                    // swap is not recorded as a change, and restarted after IsLoaded is set.
                    securityGroup.StopTracking();
                    securityGroup.AccessGroups_SecurityGroups = new TrackableCollection<AccessGroups_SecurityGroups>();
                    var channels = agSgrepo.Query(a => a.SecurityGroupUID == securityGroup.UID).ToList();
                    securityGroup.AccessGroups_SecurityGroups.AddRange(channels);
                    securityGroup.AccessGroups_SecurityGroupsIsLoaded = true;
                    securityGroup.StartTracking();
                }
            }

            return securityGroups;
        }

        public void SendTaskMessage(Guid jobUID, IEnumerable<SecurityGroup> mags, bool skipNormalMessaging)
        {
            // Stores the skip flag on the service before starting the ChangeMAG task, so the task
            // run sees the caller's choice.
            SkipNormalMessaging = skipNormalMessaging;
            StartTaskForEntities(jobUID, ActionTaskType.ChangeMAG, mags);
        }

        public void CheckNumberOfConnectedCards(Guid uid)
        {
            // The false argument goes to the helper unchanged; this method only forwards the UID.
            MagWebServiceHelper.RequestCardholderInfoForMagOrAg(uid, false);
        }

        public override void ReleaseAfterCatch(Exception exception)
        {
            base.ReleaseAfterCatch(exception);
            // Undoes the LockScreens call made by UpdateSecurityGroups, after base release
            // handling.
            MagWebServiceHelper.LockScreens(false);
        }

        public void UpdateSecurityGroupForProfiles(Guid magGuid, Guid magOwnerSiteUID, Guid profileGuid)
        {
            List<Profiles_SecurityGroups> profilesSecurityGroups;
            using (var profilesRepository = _repositoryFactory.CreateProfileRepository())
            {
                // An empty profileGuid grants the group to every profile with a non-empty UID.
                // Otherwise it grants the group to the given profile, the administrator profile,
                // and admin profiles of the group's owner site. For example, the owner site S and
                // profile P give P, Administrator and S's admins.
                Expression<Func<Profile, bool>> predicate = profileGuid == Guid.Empty ? p => p.UID != Guid.Empty : p => p.UID == profileGuid || p.UID == Profile.AdministratorUID || (p.OwnerSiteUID == magOwnerSiteUID && p.IsAdmin);
                var profiles = profilesRepository.Query(predicate);

                // Each link row grants authorization editing on the new group to the selected
                // profile.
                profilesSecurityGroups =
                    profiles.Select(p => new Profiles_SecurityGroups
                    {
                        ProfileUID = p.UID,
                        SecurityGroupUID = magGuid,
                        IsProfileEditsGrantingSecurityGroupAuthorization = true
                    }).ToList();
            }

            using (var ppsRepository = _repositoryFactory.CreateProfiles_SecurityGroupsRepository())
            {
                ppsRepository.InsertAll(profilesSecurityGroups);
            }
            using (var userRepository = _repositoryFactory.CreateUserRepository())
            {
                // Only users of the given profile get a refresh message; when profileGuid is
                // empty, this looks for users whose ProfileUID is empty.
                var userUids = userRepository.Query(p => p.ProfileUID == profileGuid).Select(p => p.UID).ToList();
                if (userUids.Any())
                {
                    WebServiceHelper.SendRefreshEntities(userUids, typeof(User));
                }
            }
        }

        public void DeleteSecurityGroupForAllProfiles(Guid magGuid)
        {
            using (var ppsRepository = _repositoryFactory.CreateProfiles_SecurityGroupsRepository())
            {
                // Rows are cloned before they are marked deleted, so the queried entities stay
                // unchanged. All of a group's profile links are removed in one DeleteAll before
                // the repository is disposed.
                var ppss =
                    ppsRepository.Query(p => p.SecurityGroupUID == magGuid).Select(p => p.Clone()).ToList();
                ppss.ForEach(e => e.MarkAsDeleted());
                ppsRepository.DeleteAll(ppss);
            }
        }
    }
}
