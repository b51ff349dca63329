/*
 * Handles insert, update, delete, query and test requests for global reflex rules (GR_Reflex)
 * through a repository, and keeps the server's ReflexCenter, client caches and action task log in
 * step with each change. Every insert or update first drops rules whose name is already used by
 * another UID. It then stores the remaining rules, reloads them in ReflexCenter, sends a cache
 * refresh and records one action task named after the first rule's alarm zone. Updates also bring
 * each stored action group and its actions in line with the incoming ones, using three helpers
 * that run per rule in a fixed order. Uploaded sound files are written into a folder under the
 * process's current directory.
 */
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.Core;
using RALNONO.Common.CustomTypes.Editable;
using RALNONO.Common.Data.Services.Helpers;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Entities;
using RALNONO.Common.Entities.DTO;
using Actions_Groups = RALNONO.Common.Entities.Actions_Groups;
using RALNONO.Common.GlobalReflex.LiteGR.Model;
using RALNONO.Common.GlobalReflex.LiteGR.Model.ReflexTypes;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.NetworksAgent.API.Monitor;
using log4net;
using PostSharp.Patterns.Diagnostics;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using WcfHelper.Common;

namespace RALNONO.Common.Data.Services.Services
{
    /// <summary>
    /// The Export attribute lets MEF composition supply this class wherever
    /// ILiteGlobalReflexWebService is imported.
    /// </summary>
    [Export(typeof(ILiteGlobalReflexWebService))]
    public class LiteGlobalReflexWebService :
            BaseWebService<GR_Reflex>, ILiteGlobalReflexWebService
    {
        /// <summary>
        /// A relative folder name that LocalSoundsFolderPath resolves against
        /// Environment.CurrentDirectory.
        /// </summary>
        public const String FOLDER_NAME = "ServerSoundsFolder";



        // Variables

        private static readonly ILog _logger = LogManager.GetLogger(typeof(LiteGlobalReflexWebService));
        /// <summary>
        /// Created once in the constructor and shared by the insert, update and query methods.
        /// DeleteReflexes opens its own repository instead.
        /// </summary>
        private IGR_ReflexRepository _repository;

        // Properties
        static INetworkMonitor NetworkProxy { get => RalnonoServiceLocator.GetProxy<INetworkMonitor>("NM"); }
        /// <summary>
        /// Recomputed on every read, so it follows changes to the current directory. For example,
        /// C:\App gives C:\App\ServerSoundsFolder.
        /// </summary>
        private String LocalSoundsFolderPath
        {
            get
            {
                var relativeFolderName = FOLDER_NAME;
                var absoluteFolderName = Path.Combine(Environment.CurrentDirectory, relativeFolderName);
                return absoluteFolderName;
            }
        }


        // Constructors
        public LiteGlobalReflexWebService() : base(_logger)
        {
            // _repositoryFactory is not declared in this class, so it comes from the base class.
            _repository = _repositoryFactory.CreateGR_ReflexRepository();
        }


        // Methods

        public IEnumerable<GR_Reflex> CheckAllowedNames(IEnumerable<GR_Reflex> gReflexes, ServiceResponse response)
        {
            // Reads the name and UID of every stored rule once, then accepts each incoming rule
            // unless its name belongs to a different UID. A rule may therefore keep its own name.
            // Accepted rules are returned in input order, and each rejected rule adds one error to
            // the shared response.
            var alloowedGReflexes = new List<GR_Reflex>();
            var allNames = _repository.Query(c => true).Select(c => new Tuple<String, Guid>(c.Name, c.UID)).ToList();
            var entityTypeStr = typeof(GR_Reflex).AssemblyQualifiedName;
            foreach (var gr in gReflexes)
            {
                // Example: with ("Door", A) stored, an incoming ("Door", A) passes and ("Door", B)
                // is rejected. Names are compared with case-sensitive string equality.
                if (allNames.Any(t => t.Item1 == gr.Name && t.Item2 != gr.UID))
                {
                    // Resets the rejected rule's change-tracking state to unchanged before the
                    // error is reported.
                    gr.MarkAsUnchanged();
                    response.Add(new ErrorData
                    {
                        SenderUid = gr.UID,
                        SenderType = entityTypeStr,
                        ErrorType = ErrorType.Error,
                        Message = "_0_AlreadyExists",
                        ErrorParams = new string[] { gr.Name }
                    });
                }
                else
                {
                    alloowedGReflexes.Add(gr);
                }
            }
            return alloowedGReflexes;
        }


        /// <summary>
        /// Returns the response carrying any name errors. If an exception is caught,
        /// HandleException runs and null is returned.
        /// </summary>
        public ServiceResponse InsertReflexes(GR_Reflex[] globalReflexes)
        {
            ServiceResponse result = default;
            try
            {
                // Response is inherited, and CheckAllowedNames adds its errors to this same
                // object.
                var response = Response;
                var gReflexList = globalReflexes?.ToList() ?? globalReflexes.ToList();
                gReflexList = CheckAllowedNames(gReflexList, response).ToList();
                if (gReflexList.Any())
                {
                    _repository.InsertAll(gReflexList);
                    // Only the accepted rules are inserted, loaded and sent in the cache update.
                    gReflexList.ForEach(r => ServerCommonManager.Manager.ReflexCenter.LoadReflex(r.UID));
                    WebServiceHelper.SendClientCacheUpdate(gReflexList, RefreshElementType.Insert, "");
                }
                else
                {
                    // When no rule passes the name check, nothing is stored, loaded or logged as a
                    // task, and only the errors come back.
                    return response;
                }
                // Runs after InsertAll, because GetAlarmZoneName queries the repository for the
                // first rule rather than reading the object in memory.
                var alarmZoneName = GetAlarmZoneName(gReflexList);


                // One task records the whole batch, named after at most one alarm zone.
                ActionTaskManager.SendNewAction(
                                   taskUID: Guid.NewGuid(),
                                   gReflexList,
                                   ActionTaskType.InsertGlobalReflexes,
                                   ActionTypeStep.Info,
                                   detailedProgressType: SystemTaskProgressType.UnSpecific,
                                   alarmZoneName
                                   );


                result = response;
            }
            catch (Exception ex)
            {
                // result is still default here, so the caller receives null.
                ex.HandleException();
            }
            return result;
        }

        /// <summary>
        /// Reads the first rule back from the repository with its alarm-zone links and their input
        /// groups loaded, so only the stored links count.
        /// </summary>
        private string GetAlarmZoneName(IEnumerable<GR_Reflex> globalReflexes)
        {
            // Only the first rule's first alarm zone is used. An empty list, or a rule without an
            // alarm zone, gives a null name.
            var firstReflex = globalReflexes.FirstOrDefault();
            if (firstReflex == null)
                return null;
            var gReflexUID = firstReflex.UID;
            var gReflex = _repository.Query(p => p.UID == gReflexUID, GR_Reflex.AlarmZones_GlobalReflexesName + "." + AlarmZones_GlobalReflexes.InputGroupName).FirstOrDefault();
            var alarmZoneName = gReflex?.AlarmZones_GlobalReflexes?.FirstOrDefault()?.InputGroup?.Name;
            return alarmZoneName;
        }

        /// <summary>
        /// Keeps only name-checked rules, updates their action groups and actions per rule, then
        /// updates the rules themselves. If an incoming UID is not stored, the dictionary lookup
        /// throws, the catch handles it and null is returned.
        /// </summary>
        public ServiceResponse UpdateReflexes(GR_Reflex[] globalReflexes)
        {
            ServiceResponse result = default;
            try
            {
                var response = Response;
                var gReflexList = globalReflexes?.ToList() ?? globalReflexes.ToList();
                gReflexList = CheckAllowedNames(gReflexList, response).ToList();

                if (gReflexList.Any())
                {
                    var globalReflexesClone = gReflexList.ToList();

                    var uids = globalReflexesClone.Select(p => p.UID);
                    // Loads the stored versions together with their action group, link rows and
                    // actions, so the helpers compare against stored state.
                    var globalReflexDBs = _repository.Query(p => uids.Contains(p.UID)
                        , GR_Reflex.GR_ActionsGroupName + "." + GR_ActionsGroup.Actions_GroupsName + "." + Actions_Groups.GR_ActionName
                        ).ToList();


                    var globalReflexDBDictionary = globalReflexDBs.ToDictionary(k => k.UID, v => v);
                    // Order per rule: removed actions are deleted, then the group is inserted or
                    // updated, then actions in Added state are inserted. InsertActionGroupIfNeeded
                    // leaves the incoming group marked unchanged before UpdateAll runs.
                    foreach (var globalReflex in globalReflexesClone)
                    {
                        var oldGlobalReflex = globalReflexDBDictionary[globalReflex.UID];
                        DeleteActionsFromDBIfNeeded(oldGlobalReflex, globalReflex);
                        InsertActionGroupIfNeeded(oldGlobalReflex, globalReflex);
                        InsertActionsToDBIfNeeded(globalReflex);
                    }
                    // Clones are passed to UpdateAll, while the uncloned list is used for
                    // ReflexCenter, the cache refresh and the task.
                    var finalReflexes = gReflexList.Select(
                        globalReflex =>
                        Cloner.Clone(globalReflex))
                                                .ToList();
                    _repository.UpdateAll(finalReflexes);
                    gReflexList.ForEach(r =>
                    {
                        // Removing before loading replaces whatever definition ReflexCenter held
                        // for the UID.
                        ServerCommonManager.Manager.ReflexCenter.RemoveReflex(r.UID);
                        ServerCommonManager.Manager.ReflexCenter.LoadReflex(r.UID);
                    });
                    // Sent with RefreshElementType.Insert and the caller's workstation name.
                    // InsertReflexes passes an empty string there.
                    WebServiceHelper.SendClientCacheUpdate(gReflexList, RefreshElementType.Insert, WcfWorkstationName);
                    var alarmZoneName = GetAlarmZoneName(gReflexList);


                    ActionTaskManager.SendNewAction(
                                   taskUID: Guid.NewGuid(),
                                   gReflexList,
                                   ActionTaskType.UpdateGlobalReflexes,
                                   ActionTypeStep.Info,
                                   detailedProgressType: SystemTaskProgressType.UnSpecific,
                                   alarmZoneName
                                   );

                }
                result = response;

            }
            catch (Exception ex)
            {
                ex.HandleException();
            }
            return result;
        }

        /// <summary>
        /// Three cases when the incoming rule has a group. With no stored group, the group is
        /// inserted. With the same group UID, a clone of the group and its pre-existing actions are
        /// updated. With a different UID, only a warning is logged.
        /// </summary>
        private void InsertActionGroupIfNeeded(GR_Reflex oldGlobalReflex, GR_Reflex newGlobalReflex)
        {
            if (newGlobalReflex.GR_ActionsGroup == null)
            {
                return;
            }

            if (oldGlobalReflex.GR_ActionsGroup == null)
            {
                using (var agRepo = _repositoryFactory.CreateGR_ActionGroupRepository())
                    agRepo.InsertAll(new GR_ActionsGroup[] { newGlobalReflex.GR_ActionsGroup });

            }
            else if (oldGlobalReflex.GR_ActionsGroup.UID == newGlobalReflex.GR_ActionsGroup.UID)
            {
                // Mark modified
                var agNewClone = Cloner.Clone(newGlobalReflex.GR_ActionsGroup);
                agNewClone.MarkAsModified();
                using (var agRepo = _repositoryFactory.CreateGR_ActionGroupRepository())
                    agRepo.UpdateAll(new GR_ActionsGroup[] { agNewClone });

                // Actions are made distinct and cloned, and clones in Added state are skipped
                // because InsertActionsToDBIfNeeded inserts them. The rest are marked modified and
                // updated in one call.
                if (newGlobalReflex.GR_ActionsGroup.Actions_Groups != null && newGlobalReflex.GR_ActionsGroup.Actions_Groups.Any())
                {
                    // Mark modified 
                    var gActionsNew = newGlobalReflex.GR_ActionsGroup.Actions_Groups.Select(p => p.GR_Action).Distinct().ToList();
                    // These three log lines record each action's tracking state before cloning,
                    // after cloning and after marking.
                    gActionsNew.ForEach(p => _logger.InfoFormat("Action {0} - State {1}", p.Name, p.ChangeTracker.State));
                    List<GR_Action> clonedActions = new List<GR_Action>();
                    gActionsNew.ForEach(p => clonedActions.Add(Cloner.Clone(p)));
                    clonedActions.ForEach(p => _logger.InfoFormat("Cloned action {0} - State {1}", p.Name, p.ChangeTracker.State));
                    var gActions = clonedActions.Where(p => p.ChangeTracker.State != ObjectState.Added).ToList();
                    gActions.ForEach(p => p.MarkAsModified());
                    gActions.ForEach(p => _logger.InfoFormat("Cloned after modified action {0} - State {1}", p.Name, p.ChangeTracker.State));

                    using (var aRepo = _repositoryFactory.CreateGR_ActionRepository())
                        aRepo.UpdateAll(gActions);
                }
            }
            else
            {
                // Differing group UIDs cause no write at all.
                _logger.Warn("Strange disconnect from GR To its Action group");
            }
            // Runs after each of the three branches.
            newGlobalReflex.GR_ActionsGroup.MarkAsUnchanged();
        }

        /// <summary>
        /// For each link whose action is in Added state, this clones the action and gives the clone
        /// exactly one link to the rule's ActionsGroupUID. It inserts all clones in one call and
        /// then marks them unchanged. If such an action exists while ActionsGroupUID is null,
        /// .Value throws.
        /// </summary>
        private void InsertActionsToDBIfNeeded(GR_Reflex globalReflex)
        {
            var actionsToInsert = new List<GR_Action>();
            if (globalReflex.GR_ActionsGroup == null || globalReflex.GR_ActionsGroup.Actions_Groups == null)
                return;
            foreach (var ag in globalReflex.GR_ActionsGroup.Actions_Groups)
            {
                if (ag.GR_Action.ChangeTracker.State == ObjectState.Added)
                {
                    var actionToInsert = Cloner.Clone(ag.GR_Action,
                                                (oldAction, newAction) =>
                                                {
                                                    // The callback swaps the clone's links for a single
                                                    // new row, so any links on the incoming action are
                                                    // not inserted.
                                                    newAction.Actions_Groups = new TrackableCollection<Actions_Groups>
                                                    {
                                                        new Actions_Groups() { ActionUID = oldAction.UID,
                                                        GroupUID = globalReflex.ActionsGroupUID.Value}
                                                    };
                                                });
                    actionsToInsert.Add(actionToInsert);
                    actionToInsert.MarkAsAdded();
                }
            }
            if (actionsToInsert.Any())
            {
                using (var actionRepository = _repositoryFactory.CreateGR_ActionRepository())
                    actionRepository.InsertAll(actionsToInsert);
                actionsToInsert.ForEach(p => p.MarkAsUnchanged());
            }
        }

        /// <summary>
        /// Deletes stored actions that the incoming group no longer lists, matching by action UID.
        /// Example: stored A, B, C and incoming A, C delete B. If the incoming rule has no group,
        /// all stored actions are deleted. A stored rule without a group or links deletes nothing.
        /// </summary>
        private void DeleteActionsFromDBIfNeeded(GR_Reflex oldReflex, GR_Reflex newReflex)
        {
            List<Guid> actionUIDs;
            List<GR_Action> actionsToDelete = new List<GR_Action>();
            if (oldReflex.GR_ActionsGroup == null || oldReflex.GR_ActionsGroup.Actions_Groups == null)
                return;
            if (newReflex.GR_ActionsGroup == null)
            {
                oldReflex.GR_ActionsGroup.Actions_Groups.ForEach(r => actionsToDelete.Add(r.GR_Action));
            }
            else
            {
                actionUIDs = newReflex.GR_ActionsGroup.Actions_Groups.Select(p => p.GR_Action.UID).ToList();
                var agLeds = oldReflex.GR_ActionsGroup.Actions_Groups.Where(p => actionUIDs.Contains(p.GR_Action.UID))
                    .Select(r => r.GR_Action).ToList();
                actionsToDelete = oldReflex.GR_ActionsGroup.Actions_Groups.Select(r => r.GR_Action).Except(agLeds).ToList();
            }
            if (actionsToDelete.Any())
            {
                actionsToDelete.ForEach(p => p.MarkAsDeleted());
                using (var actionRepository = _repositoryFactory.CreateGR_ActionRepository())
                    actionRepository.DeleteAll(actionsToDelete);
            }
        }


        public ServiceResponse DeleteReflexes(Guid[] globalReflexUIDs)
        {
            ServiceResponse result = default;
            try
            {
                var response = Response;
                // This repository is separate from _repository and is disposed when the block
                // ends.
                using (var gReflexRepo = _repositoryFactory.CreateGR_ReflexRepository())
                {
                    var gReflexs = gReflexRepo.Query(r => globalReflexUIDs.Contains(r.UID),
                                                        GR_Reflex.AlarmZones_GlobalReflexesName,
                                                        GR_Reflex.GR_ActionsGroupName + "." + GR_ActionsGroup.Actions_GroupsName + "." + Actions_Groups.GR_ActionName
                                                    ).ToList();
                    // Read before anything is deleted, while the alarm-zone links still exist.
                    var alarmZoneName = GetAlarmZoneName(gReflexs);


                    // Marks each loaded alarm-zone link as deleted before the rules are cloned and
                    // deleted.
                    var agLeds = gReflexs.SelectMany(p => p.AlarmZones_GlobalReflexes).ToList();
                    agLeds.ForEach(p => p.MarkAsDeleted());


                    // deleted attached actions groups and actions
                    var groups = gReflexs.Select(p => p.GR_ActionsGroup).Where(p => p != null).ToList();
                    // Rules without an action group are skipped here.
                    var actions = groups.SelectMany(p => p.Actions_Groups).Select(r => r.GR_Action).ToList();

                    // Deletion runs actions first, then groups, then rules, each through its own
                    // repository call.
                    actions.ForEach(p => p.MarkAsDeleted());
                    groups.ForEach(p => p.MarkAsDeleted());
                    using (var actionRepository = _repositoryFactory.CreateGR_ActionRepository())
                        actionRepository.DeleteAll(actions);

                    using (var actionGroupRepository = _repositoryFactory.CreateGR_ActionGroupRepository())
                    {
                        var clonedGRGroups = Cloner.Clone(groups);
                        actionGroupRepository.DeleteAll(clonedGRGroups);
                    }

                    // Mark as deleted
                    var clonedReflex = new List<GR_Reflex>();
                    gReflexs.ForEach(r => r.MarkAsDeleted());
                    gReflexs.ForEach(p => clonedReflex.Add(Cloner.Clone(p)));
                    gReflexRepo.DeleteAll(clonedReflex);
                    ActionTaskManager.SendNewAction(
                               taskUID: Guid.NewGuid(),
                               clonedReflex,
                               ActionTaskType.DeleteGlobalReflexes,
                               ActionTypeStep.Info,
                               detailedProgressType: SystemTaskProgressType.UnSpecific,
                               alarmZoneName
                               );
                }
                // Runs after the repository is disposed, and removes every requested UID from
                // ReflexCenter, including UIDs that were not found.
                globalReflexUIDs.ForEach(r => ServerCommonManager.Manager.ReflexCenter.RemoveReflex(r));
                // Clients are told about the UIDs that were requested, not only the rules that
                // were loaded.
                WebServiceHelper.SendRefreshEntities(globalReflexUIDs.ToList(), typeof(GR_Reflex), RefreshElementType.Delete, "");
                result = response;
            }
            catch (Exception ex)
            {
                ex.HandleException();
            }
            return result;
        }
        /// <summary>
        /// Runs the deserialized rule's test on the server first, then passes the same rule to the
        /// network monitor proxy "NM" and releases the proxy afterwards.
        /// </summary>
        public void TestReflex(GR_Reflex globalReflex, Guid? testObjectUID = null)
        {
            var reflex = ReflexBase.Deserialize(globalReflex);
            reflex.Test(RunOn.Server, testObjectUID);
            var client = NetworkProxy;
            client.TestReflex(globalReflex);
            RalnonoServiceLocator.ReleaseProxy(client);
        }

        /// <summary>
        /// Creates the sounds folder if needed, resolves the requested name to a full path, and
        /// rejects any path outside the folder. For example, "..\a.wav" resolves to the parent
        /// directory and throws ArgumentException. An existing file with the same name is deleted
        /// and written again from the request's content stream.
        /// </summary>
        public void UploadSoundFile(DelieverFileRequest delieverFileRequest)
        {
            if (!Directory.Exists(LocalSoundsFolderPath))
            {
                Directory.CreateDirectory(LocalSoundsFolderPath);
            }
            var folderPath = Path.GetFullPath(LocalSoundsFolderPath);
            var filePath = Path.GetFullPath(Path.Combine(folderPath, delieverFileRequest.FileName));
            // The trailing separator makes sure a sibling folder such as ServerSoundsFolderX does
            // not pass the prefix test.
            var folderPrefix = folderPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            if (!filePath.StartsWith(folderPrefix, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("File name must refer to a file inside the sounds folder.", nameof(delieverFileRequest));
            }
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
            var destStream = new FileStream(filePath, FileMode.Create);
            delieverFileRequest.Content.CopyTo(destStream);
            destStream.Flush(true);
            destStream.Close();
        }

        /// <summary>
        /// Loads every rule with its action group, link rows, actions and alarm-zone links.
        /// </summary>
        public IList<GR_Reflex> GetAllReflexes()
        {
            var result = _repository.Query(
                               p => true
                               , GR_Reflex.GR_ActionsGroupName + "." + GR_ActionsGroup.Actions_GroupsName + "." + Actions_Groups.GR_ActionName
                               , GR_Reflex.AlarmZones_GlobalReflexesName
                               ).ToList();
            return result;
        }


        /// <summary>
        /// Returns null when no rule has the UID.
        /// </summary>
        public GR_Reflex GetReflex(Guid uid)
        {
            var result = _repository.Query(
                               p => p.UID == uid
                               , GR_Reflex.GR_ActionsGroupName + "." + GR_ActionsGroup.Actions_GroupsName + "." + Actions_Groups.GR_ActionName
                               , GR_Reflex.AlarmZones_GlobalReflexesName
                               ).FirstOrDefault();
            return result;
        }

        /// <summary>
        /// Unlike the public getters, this loads the rules without related entities.
        /// </summary>
        protected override IEnumerable<GR_Reflex> GetEntitiesFromUIDs(IEnumerable<Guid> uids)
        {
            var result = _repository.Query(p => uids.Contains(p.UID)).ToList(); ;
            return result;
        }
    }
}
