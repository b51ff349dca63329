/*
 * Stores, updates, deletes and reads global reflex records through a repository, and after each
 * change notifies clients, a GR update trigger and the action task manager. Insert and update
 * first pass incoming reflexes through object preparation and a name check. The check drops any
 * reflex whose name is already held by a different UID and records a warning in the shared
 * response. Update then reconciles each reflex's action group and actions against the stored copy:
 * stale actions are deleted, then the group is inserted or updated, then actions are inserted or
 * updated, and only then are the reflexes saved. The class also writes uploaded sound files into a
 * folder under the program data path and runs a reflex test on the server for a given cardholder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity;
using System.IO;
using System.Linq;
using RALNONO.Aspects.Helpers;
using RALNONO.Common.CustomTypes.Collective.GU;
using RALNONO.Common.CustomTypes.Core;
using RALNONO.Common.CustomTypes.Editable;
using RALNONO.Common.Entities;
using RALNONO.Common.GlobalReflex.GR.ReflexTypes;
using RALNONO.Common.Interfaces;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Triggers;
using RALNONO.Common.ViewModels;
using RALNONO.Contracts.AlarmGR;
using RALNONO.NetworksAgent.API.Monitor;
using RALNONO.Common.Collective.Collections;
using RALNONO.Common.Collective.Entities;
using RALNONO.Common.Collective.Entities.System;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Exceptions;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Collective.Utils;
using RALNONO.Common.Data.Services.Helpers;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Data.Services.OtherServices;
using RALNONO.Common.Dal.Implementation;
using RALNONO.G6.Entities;
using RALNONO.Common.ViewModels.Collective.Entities;
using log4net;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;

namespace RALNONO.Common.Data.Services.Services
{
    /// <summary>
    /// Exported through MEF as IGlobalReflexWebService. The reflex repository and the update
    /// trigger are obtained once in the constructor and shared by every call on the instance.
    /// </summary>
    [Export(typeof (IGlobalReflexWebService))]
    public class GlobalReflexWebService : BaseWebService<GR_Reflex>, IGlobalReflexWebService
    {
        /// <summary>
        /// The _logger
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof (GlobalReflexWebService));

        /// <summary>
        /// The _repository
        /// </summary>
        private readonly IGR_ReflexRepository _repository;

        /// <summary>
        /// Trigger resolved from TriggersCenter by type. Insert, update and delete fire it with the
        /// UIDs of the affected reflexes after the repository work and client notifications.
        /// </summary>
        private ITrigger _updateTrigger;

        /// <summary>
        /// Subfolder name combined with the program data path to form the folder that
        /// UploadSoundFile writes into.
        /// </summary>
        public const string FOLDER_NAME = "Sounds";

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalReflexWebService"/> class.
        /// </summary>
        public GlobalReflexWebService() : base(_logger)
        {
            _repository = _repositoryFactory.CreateGR_ReflexRepository();
            _updateTrigger = TriggersCenter.GetTriggerByType<GRUpdateTrigger>();
        }

        private static NetworksAgent.API.Monitor.INetworkMonitor NetworkProxy => WcfHelper.Common.RalnonoServiceLocator.GetProxy<NetworksAgent.API.Monitor.INetworkMonitor>("NM");

        public ServiceResponse InsertReflexes(GR_Reflex[] globalReflexes)
        {
            // result is assigned only at the end of the try block. If an exception reaches the
            // catch, the method returns null unless HandleWebServiceException itself throws.
            ServiceResponse result = null;
            var response = Response;

            try
            {
                // Reflexes rejected by the name check are left out of this list, and their
                // warnings go into response. The caller can therefore receive warnings even when
                // nothing is inserted.
                var globalReflecsToInsert = GetPreparedGlobalReflexes(globalReflexes, response);

                if (globalReflecsToInsert.Any())
                {
                    _repository.InsertAll(globalReflecsToInsert, false);

                    WebServiceHelper.SendClientCacheUpdate(globalReflecsToInsert,
                                      RefreshElementType.AddNew);

                    // The trigger receives only the UIDs of the reflexes that were actually
                    // inserted, not every UID the caller sent.
                    _updateTrigger.Fire(new TriggerData
                        {
                            Data = globalReflecsToInsert.Select(s => s.UID).ToArray()
                        });


                    // This action is sent with the reflexes that passed the name check.
                    ActionTaskManager.SendNewAction(Guid.NewGuid(), globalReflecsToInsert, ActionTaskType.SaveGlobalReflex,
                                                              ActionTypeStep.Request);
                }
                else
                {
                    result = response;
                }

                result = response;
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }
            return result;
        }

        public ServiceResponse UpdateReflexes(GR_Reflex[] globalReflexes)
        {
            ServiceResponse result = null;
            var response = Response;

            try
            {
                // Same preparation and name check as insert. A reflex whose name clashes with
                // another UID is neither reconciled nor saved, and its warning is added to
                // response.
                var toUpdate = GetPreparedGlobalReflexes(globalReflexes, response);
                if (toUpdate.Any())
                {
                    var globalReflecs = toUpdate.ToList();

                    // The UIDs are taken from the reflexes that passed the name check, so only
                    // those are reconciled and saved.
                    var guids = globalReflecs.Select(p => p.UID);
                    // The include path, built from the name constants joined by dots, loads each
                    // stored reflex with its action group, the group's link rows and each linked
                    // action. The reconcile helpers compare against those.
                    var reflexesFromDB = _repository.Query(p => guids.Contains(p.UID),
                        new[] { GR_Reflex.GR_ActionsGroupName + "." + GR_ActionsGroup.Actions_GroupsName +
                                 "."+Actions_Groups.GR_ActionName })
                                 .ToList();

                    if (reflexesFromDB.Any())
                    {
                        var reflDict = reflexesFromDB.ToDictionary(k => k.UID, v => v);

                        // Per reflex, the order matters: actions no longer listed are deleted
                        // first, then the group is inserted or updated, then actions are inserted
                        // or updated.
                        foreach (var infoModel in globalReflecs)
                        {
                            var dbReflex = reflDict[infoModel.UID];
                            DeleteActionsFromDBIfNeeded(dbReflex, infoModel);
                            InsertActionGroupIfNeeded(dbReflex, infoModel);
                            InsertActionsToDBIfNeeded(dbReflex, infoModel);
                        }
                    }

                    // The clones are what the repository saves and what clients receive. The
                    // uncloned prepared reflexes are what the action task and the trigger receive.
                    var toUpdateClone = toUpdate.Select(globalReflex => globalReflex.Clone()).ToList();

                    _repository.UpdateAll(toUpdateClone, false);

                    ActionTaskManager.SendNewAction(Guid.NewGuid(), toUpdate, ActionTaskType.UpdateGlobalReflex,
                                                              ActionTypeStep.Request);

                    WebServiceHelper.SendUpdateToAllClients(toUpdateClone, RefreshElementType.AddNew);

                    _updateTrigger.Fire(new TriggerData
                        {
                            Data = toUpdate.Select(s => s.UID).ToArray()
                        });
                }
                result = response;
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }
            return result;
        }

        #region Methods // For Exduced Reflex

        private string LocalSoundsFolderPath
        {
            get
            {
                var folder = FOLDER_NAME;
                var path = Path.Combine(WorkDirectoryHelper.Instance.ProgDataPath, folder);
                return path;
            }
        }

        public void UploadSoundFile(DelieverFileRequest delieverFileRequest)
        {
            // The sounds folder is created on first upload if it does not exist yet.
            if (!Directory.Exists(LocalSoundsFolderPath))
            {
                Directory.CreateDirectory(LocalSoundsFolderPath);
            }
            // The path check throws ArgumentException before any existing file is deleted or
            // written, so a rejected name leaves the folder untouched.
            var localPath = GetLocalSoundFilePath(delieverFileRequest.FileName);
            if (File.Exists(localPath))
            {
                File.Delete(localPath);
            }
            var localFile = new FileStream(localPath,
                                           FileMode.Create);
            delieverFileRequest.Content.CopyTo(localFile);
            // Flush(true) asks the operating system to write its buffers to disk before the stream
            // is closed.
            localFile.Flush(true);
            localFile.Close();
        }

        private string GetLocalSoundFilePath(string fileName)
        {
            var folder = Path.GetFullPath(LocalSoundsFolderPath);
            // A trailing separator is appended so that a sibling folder whose name starts with the
            // same letters, such as SoundsOld, does not pass the prefix test.
            var prefix = folder.EndsWith(Path.DirectorySeparatorChar.ToString())
                             ? folder
                             : folder + Path.DirectorySeparatorChar;
            var fullPath = Path.GetFullPath(Path.Combine(folder, fileName));
            // Example: for fileName "..\x.wav" the combined full path resolves to the parent of
            // the sounds folder. That path does not start with the prefix, so the call throws. A
            // plain "bell.wav" resolves inside the folder and is returned.
            if (!fullPath.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("The file name must refer to a file inside the sounds folder.", "fileName");
            }
            return fullPath;
        }

        #endregion


        /// <summary>
        /// Gets the with prepaired global reflexes.
        /// </summary>
        /// <param name="globalReflexes">The global reflexes.</param>
        /// <param name="serviceResponse">The service response.</param>
        /// <returns></returns>
        private IList<GR_Reflex> GetPreparedGlobalReflexes(GR_Reflex[] globalReflexes,
                                                           ServiceResponse serviceResponse)
        {
            IList<GR_Reflex> globalReflectsToPrepare = (IList<GR_Reflex>)globalReflexes ?? globalReflexes.ToList();
            // Each reflex is passed to ObjectPreparer.PrepareObject before the names are checked.
            globalReflectsToPrepare.ForEach(ObjectPreparer.PrepareObject);
            globalReflectsToPrepare = CheckAllowedNames(globalReflectsToPrepare, serviceResponse).ToList();
            return globalReflectsToPrepare;
        }

        /// <summary>
        /// Deletes the reflexes.
        /// </summary>
        /// <param name="globalReflexUIDs">The global reflex UI ds.</param>
        /// <returns></returns>
        public ServiceResponse DeleteReflexes(Guid[] globalReflexUIDs)
        {
            ServiceResponse result = null;
            var response = Response;

            try
            {
                // Requested UIDs with no stored reflex are simply absent from this list, and no
                // error is reported for them.
                var globalReqlexes = _repository
                    .Query(r => globalReflexUIDs.Contains(r.UID))
                    .ToList();

                List<GR_Reflex> clonedReflex = new List<GR_Reflex>();
                // Reflexes are marked deleted before cloning, so the clones handed to DeleteAll
                // and to the action task are taken from objects already in the deleted state.
                globalReqlexes.ForEach(r => r.MarkAsDeleted());
                globalReqlexes.ForEach(p => clonedReflex.Add(p.Clone()));

                _repository.DeleteAll(clonedReflex, false);

                ActionTaskManager.SendNewAction(Guid.NewGuid(), clonedReflex, ActionTaskType.DeleteGlobalReflex,
                    ActionTypeStep.Request);

                // Removal from the reflex center, the client refresh and the trigger all use every
                // requested UID, including those that were not found in the database.
                globalReflexUIDs.ForEach(r => ServerCommonManager.Manager.ReflexCenter.RemoveReflex(r));

                WebServiceHelper.SendRefreshEntities(globalReflexUIDs.ToList(), typeof (GR_Reflex),
                    RefreshElementType.Delete, "", false);

                _updateTrigger.Fire(new TriggerData
                {
                    Data = globalReflexUIDs
                });

                result = response;
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return result;
        }

        public GR_Reflex GetGloablReflex(Guid uid)
        {
            var dbReflex =
                _repository.Query(r => r.UID == uid,
                                  new[]
                                  {
                                      GR_Reflex.GR_ActionsGroupName + "." + GR_ActionsGroup.Actions_GroupsName + "." +
                                      Actions_Groups.GR_ActionName
                                  }).FirstOrDefault();

            if (dbReflex == null)
            {
                return null;
            }

            return dbReflex;
        }

        public List<GR_Reflex> GetGloablReflexes()
        {
            // Only reflexes owned by one of the current user's sites are returned.
            var siteUIDs = UserHelper.GetSiteUIDsForUserUid(CurrentUserUid);
            var dbReflexes =
                _repository.Query(p => siteUIDs.Contains(p.OwnerSiteUID),
                                    new[]
                                        {
                                            GR_Reflex.AlarmZones_GlobalReflexesName,
                                            GR_Reflex.GR_ActionsGroupName + "." + GR_ActionsGroup.Actions_GroupsName + "." +
                                            Actions_Groups.GR_ActionName
                                        }).ToList().Where(gr => gr.AssemblyQualifiedName ==
                                                                typeof(FullGlobalReflex).AssemblyQualifiedName).ToList();

            return dbReflexes;
        }

        /// <summary>
        /// Possible Add New Action Group If Needed
        /// </summary>
        /// <param name="oldGlobalReflex">From DB</param>
        /// <param name="newGlobalReflex">NEW</param>
        private void InsertActionGroupIfNeeded(GR_Reflex oldGlobalReflex,
                                               GR_Reflex newGlobalReflex)
        {
            // If the incoming reflex has no group, nothing is done here and the stored group is
            // left as is.
            if (newGlobalReflex.GR_ActionsGroup == null)
            {
                return;
            }

            // No stored group means the incoming group is new and is inserted as a whole.
            if (oldGlobalReflex.GR_ActionsGroup == null)
            {
                using (var actionGroupRepository = _repositoryFactory.CreateGR_ActionGroupRepository())
                {
                    actionGroupRepository.InsertAll(new [] { newGlobalReflex.GR_ActionsGroup }, false);
                }
            }
            else if (oldGlobalReflex.GR_ActionsGroup.UID == newGlobalReflex.GR_ActionsGroup.UID)
            {
                var cloned = newGlobalReflex.GR_ActionsGroup.Clone();
                cloned.MarkAsModified();
                using (var actionGroupRepository = _repositoryFactory.CreateGR_ActionGroupRepository())
                {
                    actionGroupRepository.UpdateAll(new[] { cloned }, false);
                }
                 
                if (newGlobalReflex.GR_ActionsGroup.Actions_Groups != null &&
                    newGlobalReflex.GR_ActionsGroup.Actions_Groups.Any())
                {
                    // Distinct ensures that an action linked more than once in the group is
                    // updated only once.
                    var clonedActions = newGlobalReflex.GR_ActionsGroup.Actions_Groups
                                              .Select(p => p.GR_Action).Distinct().ToList();

                    clonedActions.ForEach(p => _logger.InfoFormat("Action {0} - State {1}", p.Name, p.ChangeTracker.State));

                    List<GR_Action> ca = new List<GR_Action>();
                    clonedActions.ForEach(p => ca.Add(p.Clone()));

                    ca.ForEach(p => _logger.InfoFormat("Cloned action {0} - State {1}", p.Name, p.ChangeTracker.State));
                    // Actions still in the Added state are skipped here. InsertActionsToDBIfNeeded
                    // inserts them later.
                    var markedAsModified = ca.Where(p => p.ChangeTracker.State != ObjectState.Added).ToList();
                    markedAsModified.ForEach(p=>p.MarkAsModified());
                    markedAsModified.ForEach(p => _logger.InfoFormat("Cloned after modified action {0} - State {1}", p.Name, p.ChangeTracker.State));

                    using (var actionRepository = _repositoryFactory.CreateGR_ActionRepository())
                    {
                        actionRepository.UpdateAll(markedAsModified, false);
                    }
                }
            }
            else
            {
                // If the stored and incoming groups have different UIDs, only a warning is logged
                // and neither group is written.
                _logger.Warn("Strange disconnect from GR To its Action group");
            }

            // The incoming group is left Unchanged once it has been handled, before UpdateReflexes
            // clones and saves the reflex.
            newGlobalReflex.GR_ActionsGroup.MarkAsUnchanged();
        }

        private void InsertActionsToDBIfNeeded(GR_Reflex oldReflex, GR_Reflex globalReflex)
        {
            var actionToInsert = new List<GR_Action>();
            if (globalReflex.GR_ActionsGroup == null || globalReflex.GR_ActionsGroup.Actions_Groups == null) return;

            foreach (Actions_Groups grActionGroups in globalReflex.GR_ActionsGroup.Actions_Groups)
            {
                // A stored reflex with no group or no link rows yields no stored action UIDs.
                var actionUIDs =
                    oldReflex.GR_ActionsGroup?.Actions_Groups?.Select(p => p.GR_Action.UID).ToList() ?? new List<Guid>();

                // Each clone gets a single fresh link row tying the action to the reflex's
                // ActionsGroupUID, replacing whatever links the incoming action carried.
                var clonedAction = grActionGroups.GR_Action.Clone((oldAction, newAction) =>
                {
                    newAction.Actions_Groups = new TrackableCollection<Actions_Groups> {  new Actions_Groups
                        {
                            ActionUID = oldAction.UID,
                            GroupUID = (Guid)globalReflex.ActionsGroupUID
                        }};                    
                });

                actionToInsert.Add(clonedAction);
                // Example: stored actions {A, B} and incoming {B, C}. Here C is marked Added and
                // inserted, while B is marked Modified, with its link row, and updated.
                if (actionUIDs.Contains(grActionGroups.GR_Action.UID) == false)
                {
                    clonedAction.MarkAsAdded();
                }
                else
                {
                    clonedAction.MarkAsModified();
                    clonedAction.Actions_Groups.First().MarkAsModified();
                }
            }

            if (actionToInsert.Any())
            {
                using (var actionRepository = _repositoryFactory.CreateGR_ActionRepository())
                {
                    // Inserts and updates are split by tracker state in one repository scope.
                    // Afterwards every clone is reset to Unchanged.
                    actionRepository.InsertAll(actionToInsert.Where(p => p.ChangeTracker.State == ObjectState.Added), false);
                    actionRepository.UpdateAll(actionToInsert.Where(p => p.ChangeTracker.State == ObjectState.Modified),
                        false);
                }
                actionToInsert.ForEach(p => p.MarkAsUnchanged());
            }
        }


        private void DeleteActionsFromDBIfNeeded(GR_Reflex oldReflex, GR_Reflex newReflex)
        {
            List<GR_Action> actionsToDelete = new List<GR_Action>();

            // With no stored group or link rows there is nothing that could be stale, so nothing
            // is deleted.
            if (oldReflex.GR_ActionsGroup == null || oldReflex.GR_ActionsGroup.Actions_Groups == null) return;

            if (newReflex.GR_ActionsGroup == null)
            {
                    oldReflex.GR_ActionsGroup.Actions_Groups.
                        ForEach(r => actionsToDelete.Add(r.GR_Action));
            }
            else
            {
                // Example: stored actions {A, B} and incoming {B, C}. Here B is in use, so Except
                // leaves {A}, which is marked deleted and removed.
                var actionUIDs =
                    newReflex.GR_ActionsGroup.Actions_Groups.Select(p => p.GR_Action.UID).ToList();

                var usedActions =
                    oldReflex.GR_ActionsGroup.Actions_Groups.
                             Where(p => actionUIDs.Contains(p.GR_Action.UID)).Select(r => r.GR_Action).ToList();

                actionsToDelete = oldReflex.GR_ActionsGroup.Actions_Groups.
                                            Select(r => r.GR_Action).Except(usedActions).ToList();

                if (actionsToDelete.Any())
                {
                    actionsToDelete.ForEach(p => p.MarkAsDeleted());
                    using (var actionRepository = _repositoryFactory.CreateGR_ActionRepository())
                    {
                        actionRepository.DeleteAll(actionsToDelete, false);
                    }
                }
            }
        }

        public IEnumerable<GR_Reflex> CheckAllowedNames(IEnumerable<GR_Reflex> gReflexes, ServiceResponse response)
        {
            var reflexes = new List<GR_Reflex>();
            // The name and UID of every stored reflex are loaded on each call, whatever the size
            // of the incoming batch.
            var allReflexes =
                _repository.Query(c => true)
                           .Select(c => new Tuple<string, Guid>(c.Name, c.UID)).ToList();
            var typeName = typeof(GR_Reflex).AssemblyQualifiedName;
            foreach (var gr in gReflexes)
            {
                // A name clashes only when another record with a different UID holds it. Example:
                // stored ("Door", X). Incoming ("Door", X) passes as a save of the same reflex,
                // while ("Door", Y) is rejected.
                if (allReflexes.Any(t => t.Item1 == gr.Name && t.Item2 != gr.UID))
                {
                    // A rejected reflex is marked Unchanged and excluded from the returned list.
                    // Its warning carries the name as the single message parameter.
                    gr.MarkAsUnchanged();
                    response.Add(new ErrorData
                        {
                            SenderUid = gr.UID,
                            SenderType = typeName,
                            ErrorType = ErrorType.Warning,
                            Message = "_0_AlreadyExists",
                            ErrorParams = new[] { gr.Name }
                        });
                }
                else
                {
                    reflexes.Add(gr);
                }
            }
            return reflexes;
        }

        protected override IEnumerable<GR_Reflex> GetEntitiesFromUIDs(IEnumerable<Guid> uids)
        {
            // Unlike GetGloablReflex, this query loads reflexes without the action group include
            // path.
            var reflexes = _repository.Query(p => uids.Contains(p.UID)).ToList();
            return reflexes;
        }

        public void TestReflex(GR_Reflex globalReflex, Guid userUID)
        {
            
                // The test runs on a reflex model deserialized from the record, not on the record
                // itself.
                var reflex = FullGlobalReflex.Deserialize(globalReflex);
                var user = string.Empty;
                using (var userRepo = _repositoryFactory.CreateUserRepository())
                {
                    // The user is matched by CardholderUID. If none matches, an error is logged
                    // and the test still runs with an empty user name.
                    var u = userRepo.Query(p => p.CardholderUID == userUID).FirstOrDefault();
                    if (u == null)
                    {
                        _logger.ErrorFormat("NO user !!! for {0}", userUID);
                    }
                    else
                    {
                        user = u.UserName;
                    }
                }
                // The test runs on the server, passing the resolved user name together with the
                // WCF caller's user UID and workstation name.
                reflex.Test(RALNONO.Common.GlobalReflex.LiteGR.Model.RunOn.Server, user, WcfUserUID, WcfWorkstationName);

        }
    }
}
