/*
 * Serves Output records (relays) to callers and keeps related data consistent when outputs are
 * created, changed or deleted. Reads go either through a repository created in the constructor or
 * through short-lived repositories that are disposed after each query. Several reads strip
 * navigation properties after building tree names, so the returned graphs stay flat. Writes follow
 * one sequence: prepare the response, drop null and invalid outputs, save, push cache refreshes to
 * clients, then hand jobs to the task machinery in a background task. Deletion has two stages:
 * DeleteOutputs only flags outputs as pending delete and sends a delete job, and
 * SpecialCompleteTask removes the rows through CompleteDeleteOperation when it receives the delete
 * task type. Updates compare each output's stored site list with the incoming one, and detach
 * unshared outputs from readers, local reflexes and access groups.
 */
using RALNONO.Common.Attributes.Validation;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.Components;
using RALNONO.Common.CustomTypes.Core;
using RALNONO.Common.CustomTypes.Editable;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.CustomTypes.TriggerData.ShareTriggerData;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Data.Services.Helpers;
using RALNONO.Common.Data.Services.Validators;
using RALNONO.Common.Entities;
using RALNONO.Common.Helpers;
using RALNONO.Common.Interfaces;
using RALNONO.Common.Interfaces.Interfaces;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Services;
using RALNONO.Common.Triggers.SharingTrigger;
using RALNONO.Common.Validation;
using RALNONO.NetworksAgent.API;
using RALNONO.NetworksAgent.API.DTO;
using RALNONO.NetworksAgent.API.Monitor;
using log4net;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel.Activation;
using System.Threading.Tasks;
using System.ComponentModel.Composition;
using WcfHelper.Common;

namespace RALNONO.Common.Data.Services.Services
{
    /// <summary>
    /// The Export attribute makes this class resolvable as IOutputWebService through MEF, the same
    /// lookup this class itself uses to reach the reader, local reflex and access group services.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed), System.ComponentModel.Composition.Export(typeof(RALNONO.Common.Interfaces.WebServices.IOutputWebService))]
    public class OutputWebService : BaseWebService<Output>, IOutputWebService, ICompleteDeleteOperation, IRegisterService, INamesCheckable
    {
        /// <summary>
        /// Static, so every instance shares it; it is handed to the base constructor and also logs
        /// the unshare and partial NM send messages below.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof (OutputWebService));

        /// <summary>
        /// Resolved once per instance and fired only from RemoveRelayFromLAGs, after an output lost
        /// sites, with the old, new and removed site UIDs as payload.
        /// </summary>
        private readonly ITrigger _unShareTrigger = TriggersCenter.GetTriggerByType(typeof(ShareOutputTrigger), true);

        public OutputWebService()
            : base(_logger)
        {
            // This repository stays with the instance and backs most queries; methods that open
            // their own repository in a using block are independent of it.
            Repository = _repositoryFactory.CreateOutputRepository();
        }

        /// <summary>
        /// Gets the network communication service.
        /// </summary>
        /// <value>The network communication service.</value>
        protected INetworkMonitor NetworkProxy => RalnonoServiceLocator.GetProxy<INetworkMonitor>("NM");

        private IOutputRepository Repository { get; set; }

        public bool CheckOutputForWP(IEntityWithNameAndUID entity, Guid outputUID, ServiceResponse response)
        {
            // First throws InvalidOperationException when no output has outputUID, so callers must
            // pass an existing UID.
            Output output = Repository.Query(p => p.UID == outputUID).First();

            if (output.WeeklyProgramUID != null)
            {
                // The error names the output first and the entity second, but its sender fields
                // point at the entity, so the client attaches the message to the entity being
                // saved.
                response.ErrorMessages.Add(new ErrorData { Message = "Output_0_From_1_Already_Uses_A_Weekly_Program_Detach_It_Before_Saving", ErrorParams = new[] { output.Name, entity.Name }, SenderType = entity.GetType().AssemblyQualifiedName, SenderUid = entity.UID });
                return false;
            }
            return true;
        }

        public List<ItemId> GetOutputItemIds(List<Guid> OutputUIDs)
        {
            List<Output> outputs;
            using (IOutputRepository repository = _repositoryFactory.CreateOutputRepository())
            {
                // Sorting by name happens in the query, so the ItemIds come back in name order;
                // UIDs with no matching output are simply absent from the result.
                outputs = repository.Query(p => OutputUIDs.Contains(p.UID)).OrderBy(r =>r.Name).ToList();
            }

            var itemIds = new List<ItemId>();

            outputs.ForEach(o => itemIds.Add(new ItemId(o.Name, o.UID)));

            return itemIds;
        }

        /// <summary>
        /// Returns a list of Outputs with Include child properties set according to parameters passed.
        /// </summary>
        /// <param name="outputsUids">The list of Outputs uids.</param>
        /// <param name="loadReaders">if set to <c>true</c> [load readers].</param>
        /// <returns>List od Outputs with Include child properties set according to parameters passed.</returns>
        public List<Output> GetOutputsWithIncludesByUids(List<Guid> outputsUids, bool loadReaders = false)
        {
            List<Output> result;
            using (IOutputRepository repository = _repositoryFactory.CreateOutputRepository())
            {
                // loadReaders chooses the eager-loaded relations: controller, network and site are
                // always loaded, and access group units with their readers are added when it is
                // true.
                result = loadReaders
                    ? repository.Query(p => outputsUids.Contains(p.UID), Output.AccessGroupUnitsName + "." + AccessGroupUnit.ReaderName, Output.ControllerName + "." + Controller.NetworkName + "." + Network.SiteName).ToList()
                    : repository.Query(p => outputsUids.Contains(p.UID), Output.ControllerName + "." + Controller.NetworkName + "." + Network.SiteName).ToList();
            }

            // SetTreeName is called while the loaded relations are still attached; afterwards
            // controller, unit readers and the units list are detached, so the returned outputs
            // carry no related object graph.
            result.ForEach(o =>
                           {
                               o.SetTreeName(loadReaders);
                               o.Controller = null;
                               o.AccessGroupUnits.ForEach(u => u.Reader = null);
                               o.AccessGroupUnits.Clear();
                           }
                );

            return result;
        }

        /// <summary>
        /// Returns a list of Outputs for uid.
        /// </summary>
        /// <param name="outputsUids">The list of Outputs uids.</param>
        /// <returns>List of Outputs</returns>
        public List<Output> GetOutputsByUids(List<Guid> outputsUids)
        {
            List<Output> result = Repository.Query(p => outputsUids.Contains(p.UID)).ToList();
            return result;
        }

        public bool DoesSiteHasAvailableOutputs(Guid siteUid, List<Guid> notAvailableGuids)
        {
            // Walks site to networks to controllers and returns at the first controller that
            // reports availability; a site with no networks yields false.
            INetworksRepository networkRepository = _repositoryFactory.CreateNetworkRepository();
            // The query is materialized before the repository is disposed.
            IEnumerable<Guid> networkUIDs = networkRepository.Query(n => n.SiteUID == siteUid).Select(n => n.UID).ToList();
            networkRepository.Dispose();

            // Each network triggers its own controller query, so cost grows with the number of
            // networks and controllers until a match is found.
            foreach (Guid networkUID in networkUIDs)
            {
                if (DoesNetworkHasAvailableOutputs(networkUID, notAvailableGuids))
                {
                    return true;
                }
            }

            return false;
        }

        public bool DoesNetworkHasAvailableOutputs(Guid netwrokUid, List<Guid> notAvailableGuids)
        {
            IControllersRepository controllerRepository = _repositoryFactory.CreateControllerRepository();
            // The controller UIDs are materialized before the repository is disposed; a network
            // with no controllers yields false.
            List<Guid> controllerUIDs = controllerRepository.Query(c => c.NetworkUID == netwrokUid).Select(c => c.UID).ToList();
            controllerRepository.Dispose();

            foreach (Guid controllerUID in controllerUIDs)
            {
                if (DoesControllerHasAvailableOutputs(controllerUID, notAvailableGuids))
                {
                    return true;
                }
            }

            return false;
        }

        public bool DoesControllerHasAvailableOutputs(Guid controllerUid, List<Guid> notAvailableGuids)
        {
            // Query outputs
            List<Output> outputs = Repository.Query(i => i.ControllerUID == controllerUid).ToList();

            // A controller counts as available when it has no outputs at all, or when at least one
            // output is not in notAvailableGuids. Example: outputs {A,B} with notAvailable {A}
            // gives true, with {A,B} gives false, and with no outputs gives true.
            return outputs.Count == 0 || outputs.Any(i => !notAvailableGuids.Contains(i.UID));
        }

        public List<ThinSite> GetOutputsStructureByTerm(string searchTerm)
        {
            // Get entity
            List<Output> outputs;
            // Matches outputs whose name contains searchTerm and eager-loads controller, network
            // and site, because the thin parents below are built from that graph.
            using (IOutputRepository repository = _repositoryFactory.CreateOutputRepository())
            {
                outputs = repository.Query(i => i.Name.Contains(searchTerm), Output.ControllerName + "." + Controller.NetworkName + "." + Network.SiteName).ToList();
            }

            // The three dictionaries are keyed by UID so that each controller, network and site
            // appears once, however many matching outputs share it.
            var thinControllers = new Dictionary<Guid, ThinController>();
            var thinNetworks = new Dictionary<Guid, ThinNetwork>();
            var thinSites = new Dictionary<Guid, ThinSite>();

            outputs.ForEach(r =>
                            {
                                // The thin parents are created from r.Controller here, before
                                // r.Controller is set to null at the end of this lambda.
                                if (!thinControllers.ContainsKey(r.ControllerUID))
                                {
                                    thinControllers.Add(r.ControllerUID, new ThinController(r.Controller));
                                }
                                if (!thinNetworks.ContainsKey(r.Controller.NetworkUID))
                                {
                                    thinNetworks.Add(r.Controller.NetworkUID, new ThinNetwork(r.Controller.Network));
                                }      
                                // A network without a SiteUID gets no ThinSite, so its controllers
                                // and outputs do not appear in the returned tree.
                                if (r.Controller.Network.SiteUID.HasValue && !thinSites.ContainsKey(r.Controller.Network.SiteUID.Value))
                                {
                                    thinSites.Add(r.Controller.Network.SiteUID.Value, new ThinSite(r.Controller.Network.Site));
                                }                                

                                r.SetTreeName(false);
                                r.Controller = null;
                            }
                );

            // The tree is linked bottom up by matching UIDs: outputs to controllers, controllers
            // to networks, networks to sites. Each level is filled from the complete lower
            // collection.
            thinControllers.Values.ForEach(c => c.Outputs = outputs.Where(r => r.ControllerUID == c.UID).ToList());

            thinNetworks.Values.ForEach(n => n.Controllers = thinControllers.Values.Where(c => c.NetworkUid == n.UID).ToList());

            thinSites.Values.ForEach(s => s.Networks = thinNetworks.Values.Where(n => n.SiteUid == s.UID).ToList());

            var result = thinSites.Values.ToList();
            return result;
        }

		public List<ItemId> GetControllerOutputItemIDs(Guid controllerUID, Guid? ownerSiteUID)
		{
			var ids = new List<ItemId>();

			// With ownerSiteUID null, every output of the controller is returned; otherwise only
			// outputs owned by that site or shared with it. Only name and UID are projected.
			var cs = Repository.Query(c => c.ControllerUID == controllerUID && 
                (ownerSiteUID==null || c.OwnerSiteUID == ownerSiteUID || c.Sites.Select(p => p.UID).Contains(ownerSiteUID.Value))).OrderBy(q =>q.Number).Select(c => new { Name = c.Name, UID = c.UID }).ToList();

			// Re-sorting by name in memory replaces the number order from the query; OrderBy is
			// stable, so outputs with equal names stay in number order.
			cs.OrderBy(p => p.Name).ForEach(p => ids.Add(new ItemId(p.Name, p.UID)));

			return ids;
		}

        public IEnumerable<Output> GetOutputsByElement(string elementType, Guid elementUID)
        {
            var resultList = new List<Output>();
            
            // elementType is compared with assembly-qualified type names for controller, network
            // and site. Any other value returns an empty list.
            if (elementType == AssemblyNameHelper.Controller)
            {
                GetOutputsForController(elementUID, resultList);
            }

            if (elementType == AssemblyNameHelper.Network)
            {
                GetOutputsForNetwork(elementUID, resultList);
            }

            if (elementType == typeof(Site).AssemblyQualifiedName)
            {
                // A site resolves to its networks, and each network to its controllers, through
                // GetOutputsForNetwork. The network query is enumerated by the loop before the
                // repository is disposed.
                INetworksRepository networkRepository = _repositoryFactory.CreateNetworkRepository();
                IEnumerable<Guid> networkUIDs = networkRepository.Query(n => n.SiteUID == elementUID).Select(n => n.UID);
                
                foreach (Guid networkUID in networkUIDs)
                {
                    GetOutputsForNetwork(networkUID, resultList);
                }

                networkRepository.Dispose();
            }
            return resultList;
        }

        /// <summary>
        /// Deletes the output group from the database which corresponds to the specified UIDs.
        /// </summary>
        /// <param name="uids">The list of UIDs.</param>
        public new void CompleteDeleteOperation(IList<Guid> uids, string userName)
        {
            // Unknown UIDs are skipped. Each found output is marked deleted and the set is removed
            // in one batch before any refresh is sent.
            var list = GetEntitiesFromUIDs(uids).ToList();

            foreach (Output output in list)
            {
                output.MarkAsDeleted();
            }

            Repository.DeleteAll(list);

            // Refreshes go out in three steps: the deleted outputs themselves, then their
            // controllers, then the local reflex of the first output's controller.
            SendRefreshEntities(uids, typeof (Output), RefreshElementType.CURRENT_CACHE_OUTPUTS_DELETE_UPDATE, true, false);
            
            //Send RefreshElements to Controllers
            var controllerUIDs = new List<Guid>();
            // Collects each controller UID once; outputs on controllers C1, C1 and C2 give [C1,
            // C2].
            list.Where(entity => !controllerUIDs.Contains(entity.ControllerUID)).ForEach(entity => controllerUIDs.Add(entity.ControllerUID));
            SendRefreshEntities(controllerUIDs, typeof(Controller), RefreshElementType.CURRENT_CACHE_UPDATE, true, false);

            //Refresh the local reflex of the output controller
            using (var localReflexRepository = _repositoryFactory.CreateLocalReflexRepository())
            {
                // Only the first output's controller is looked up, so the list must not be empty.
                // Only the first local reflex found on that controller is refreshed.
                var output = list.First();
                var localReflex =
                    localReflexRepository.Query(p => p.ControllerUID == output.ControllerUID).FirstOrDefault();

                if (localReflex != null)
                {
                    SendRefreshEntities(new List<Guid> { localReflex.UID }, typeof(LocalReflex), RefreshElementType.CURRENT_CACHE_UPDATE, false, false);
                }
            }
        }

        /// <summary>
        /// Adds the controller's outputs with controller, network and site eager-loaded. The loop
        /// then runs SetTreeName and clears Controller on every item already in resultList,
        /// including items added by earlier calls.
        /// </summary>
        private void GetOutputsForController(Guid elementUID, List<Output> resultList)
        {
            resultList.AddRange(Repository.Query(r => r.ControllerUID == elementUID, Reader.ControllerName+"."+Controller.NetworkName+"."+Network.SiteName));

            resultList.ForEach(i =>
            {
                i.SetTreeName(false);
                i.Controller = null;
            });
        }

        /// <summary>
        /// Unlike the other controller queries, this one eager-loads each output's weekly program.
        /// </summary>
        public IEnumerable<Output> GetOutputsFromController(Guid controllerUID)
        {
            return Repository.Query(p => p.ControllerUID == controllerUID, Output.WeeklyProgramName).ToList();
        }

        /// <summary>
        /// The controller UIDs query is enumerated inside the loop, before the repository is
        /// disposed.
        /// </summary>
        private void GetOutputsForNetwork(Guid elementUID, List<Output> resultList)
        {
            IControllersRepository controllerRepository = _repositoryFactory.CreateControllerRepository();
            IEnumerable<Guid> controllerUIDs = controllerRepository.Query(c => c.NetworkUID == elementUID).Select(c => c.UID);
            
            foreach (Guid controllerUID in controllerUIDs)
            {
                GetOutputsForController(controllerUID, resultList);
            }

            controllerRepository.Dispose();
        }

        /// <summary>
        /// Deletes the outputs.
        /// </summary>
        /// <param name="outputsFromClient">The outputs from client.</param>
        public ServiceResponse DeleteOutputs(IEnumerable<Output> outputsFromClient)
        {
            // Prepare response
            WebServiceHelper.PrepareServiceResponse(Response, outputsFromClient, "DeleteRelay_0_", "Delete_0_Relays");

            // Create deep clone of each object in order to not set the HasChanges to false at the caller
            var outputsCopy = new List<Output>();
            outputsFromClient.ToList().ForEach(p => outputsCopy.Add(p.Clone()));
            List<Output> outputs = outputsCopy.Where(o => o != null).ToList();

            if (!outputs.Any())
            {
                return Response;
            }

            // Each output is checked on its own. Outputs referenced as first or second relay of a
            // reader, or by an activated local reflex link, are kept and their errors added to the
            // response; the others go on to deletion.
            var outputsToDelete = new List<Output>();
            foreach (Output output in outputsCopy)
            {
                DeleteResponse canBeDeleted = CheckOutputToDelete(output);
                if (canBeDeleted.CanBeDeleted)
                {
                    outputsToDelete.Add(output);
                }
                else
                {
                    Response.ErrorMessages.AddRange(canBeDeleted.ErrorMessages);
                }
            }

            // The outputs are only flagged PENDING_DELETE and saved here. The rows are removed
            // later, when SpecialCompleteTask receives ActionCompleteDeleteOutputs.
            // ValidateOutputNumber ignores flagged outputs, so their numbers are free again at
            // once.
            foreach (Output output in outputsToDelete)
            {
                output.UpdateStatus = (byte)UpdateStatusType.PENDING_DELETE;
                output.MarkAsModified();
            }

            // Clients are refreshed and the NM delete job is sent after the flags are stored, so
            // both act on the pending state.
            Repository.UpdateAll(outputsToDelete);

            // Send SignalR update
            SendClientCacheUpdate(outputsToDelete, RefreshElementType.CURRENT_CACHE_OUTPUTS_DELETE_UPDATE);

            // Send jobs to NM
            SendUpdateToNM(outputsToDelete, JobActionType.Delete);

            return Response;
        }

        /// <summary>
        /// Checks if the Output has a unique name.
        /// </summary>
        /// <param name="detectUID">The Output UID to check if has a duplicated name.</param>
        /// <returns>List of names.</returns>
        public List<string> GetAllNames(Guid detectUID)
        {
            // Returns the names of every other output across all sites. The site-scoped duplicate
            // rule is applied separately in CheckOutputsForName.
            IEnumerable<string> names = Repository.Query(o => o.UID != detectUID).Select(o => o.Name);

            return names.ToList();
        }

        public Int16 GetNextAvailableOutput(Guid controllerUID)
        {
            List<Output> outputs = Repository.Query(p => p.ControllerUID == controllerUID).OrderBy(p => p.Number).ToList();
            // Returns the lowest positive number not yet used on the controller, scanning outputs
            // in number order. Example: numbers 1,2,4 give 3; 1,2,3 give 4; no outputs give 1; 2,3
            // give 1.
            Int16 index = 1;
            foreach (var item in outputs)
            {
                if (item.Number != index)
                {
                    return index;
                }
                else
                {
                    index++;
                }
            }
            return index;
        }

        /// <summary>
        /// Public access to the protected UID lookup, with the same rules: unknown UIDs are left
        /// out.
        /// </summary>
        public IEnumerable<Output> GetEntities(IEnumerable<Guid> uids)
        {
            return GetEntitiesFromUIDs(uids);
        }

        /// <summary>
        /// Determines whether we can add a new Output for the specified parent and 
        /// estimates the next confirmed controller number.
        /// </summary>
        /// <param name="parentUID">The parent Controller UID of the new Output.</param>
        /// <param name="response">The response.</param>
        public ServiceResponse CanAddNewElement(Guid parentUID, ServiceResponse response)
        {
            // The controller's current relays are counted first; CheckControllerForEntity either
            // returns the controller or records errors in response.
            List<Output> relays = Repository.Query(i => i.ControllerUID == parentUID).ToList();
            WebServiceHelper.PrepareStandardServiceResponse(response, "AddANewRelay");

            Controller controller;
            // When the controller check fails, the response already holds its errors and is
            // returned unchanged.
            if (!CheckControllerForEntity(parentUID, response, out controller))
            {
                return response;
            }

            // Capacity rule: with MaxOutputs of 8, a controller already holding 8 outputs gets the
            // error, and one holding 7 returns without errors. Both paths return the same
            // response, so callers must inspect its errors.
            if (relays.Count >= controller.MaxOutputs())
            {
                response.ErrorMessages.Add(new ErrorData { SenderType = AssemblyNameHelper.Controller, SenderUid = parentUID, ErrorParams = new[] { controller.Name }, Message = "TheMaximumRelayCapacityHasBeenReachedForController_0_" });
                return response;
            }
           
            return response;
        }

        public ServiceResponse InsertOutputs(IEnumerable<Output> outputs)
        {
            // Prepare response
            WebServiceHelper.PrepareServiceResponse(Response, outputs, "SavingRelay", "Create_0_Relays");

            // Null entries are dropped. If nothing remains, the prepared response is returned and
            // nothing is saved.
            List<Output> outputList = outputs.Where(o => o != null).ToList();

            if (!outputList.Any())
            {
                return Response;
            }

            // ToList makes a new list that holds the same Output objects, so PrepareObject and the
            // name check act on the caller's instances.
            var cloneOutputs = outputList.ToList();
            cloneOutputs.ForEach(ObjectPreparer.PrepareObject); // Needs cloned outputs that are the same with the database.

            // Outputs that fail the name rules are left out; they are already marked unchanged,
            // with an error in Response.
            var outputsWithNames = CheckOutputsForName(cloneOutputs, Response).ToList();

            // Based on client side validation we should not reach this point - this might be a user messing with the application
            if (outputsWithNames.NotAny())
            {
                return Response;
            }
            // The local reflex links created below reference the UIDs of the outputs inserted
            // here.
            Repository.InsertAll(outputsWithNames);
            var sites = outputsWithNames.SelectMany(i => i.Sites);
            // The site refresh runs on the thread pool and is not awaited; the method goes on and
            // returns without waiting for it.
            Task.Run(() => WebServiceHelper.SendUpdateToAllClients(sites, RefreshElementType.CURRENT_CACHE_UPDATE));

            // Gets only the saved outputs, so no local reflex links are made for outputs
            // rejected by the name check.
            ManageRelayAdditionsForLocalReflexes(outputsWithNames);

            // Send SignalR update
            // Prepare list of structure (it must contain previous and new data)
            SendClientCacheUpdate(outputsWithNames, RefreshElementType.CURRENT_CACHE_UPDATE, isNewEntry: true);

            // Send jobs to NM
            SendUpdateToNM(outputsWithNames, JobActionType.Update);

            return Response;
        }

        public bool IsOutputWeeklyProgramInUse(Guid uid)
        {
            bool result = Repository.Query(p => p.UID == uid && p.WeeklyProgramUID != null).Any();
            return result;
        }

        public void Register()
        {
            // Registers this instance under the name-comparer key used by UniqueNameAttribute, and
            // ValidateOutputNumber as the predicate behind the number-combination key.
            UniqueNameAttribute.AddRepository("OutputNameComparer", this);
            UniqueCombinationAttribute.AddPredicate("OutputNumberComparer", ValidateOutputNumber);
        }

        public override void SpecialCompleteTask(ActionTaskType type, CompleteTaskTriggerData completeTaskTriggerData)
        {
            base.SpecialCompleteTask(type, completeTaskTriggerData);

            // The affected output UIDs come from the job entries of the first result only.
            List<Guid> uids = ((CompleteJobResultData) completeTaskTriggerData).Results.First().JobEntries.ToList();

            // The outputs are loaded before the delete below, so the controller refresh at the end
            // still has the entities to work from.
            var outputsList = GetEntitiesFromUIDs(uids).ToList();

            if (type == ActionTaskType.ActionCompleteDeleteOutputs)
            {
                // This completes the two-stage delete that DeleteOutputs started.
                CompleteDeleteOperation(uids, string.Empty);
            }
            ControllerWebServiceHelper.SendRefreshToControllersOfEntities(outputsList);
        }

        /// <summary>
        /// Updates the output.
        /// </summary>
        /// <param name="outputs">The list of Output.</param>
        /// <returns>Response from the service call.</returns>
        public ServiceResponse UpdateOutputs(IEnumerable<Output> outputs, bool forceDownload = false)
        {
            // Prepare response
            WebServiceHelper.PrepareServiceResponse(Response, outputs, "SavingRelay", "Save_0_Relays");

            List<Output> outputList = outputs.Where(o => o != null).ToList();

            if (!outputList.Any())
            {
                return Response;
            }


            // As in InsertOutputs, this is a new list over the caller's Output objects; validation
            // and saving change those same instances.
            var outputsClones = outputList.ToList();
            outputsClones.ForEach(ObjectPreparer.PrepareObject); // Needs cloned outputs that are the same with the database.

            var outputValidation = outputsClones.ToList();
            var outputsWithNames = CheckOutputsForName(outputValidation, Response).ToList();
            var outUidsWithNames = new List<Guid>();
            // Outputs that fail the weekly program validity check get an error, and their UIDs are
            // collected in outUidsWithNames so they can be filtered out next.
            outputsWithNames.ForEach(out1 =>
            {
                if (!OutputValidator.CheckOutputWeeklyProgramValidity(out1))
                {
                    Response.Add(new ErrorData()
                    {
                        ErrorType = ErrorType.Error,
                        Message = "CantAttachWeeklyProgramForInUseOutput_0",
                        SenderType = typeof(Output).AssemblyQualifiedName,
                        SenderUid = out1.UID,
                        ErrorParams = new string[] { out1.Name }
                    });
                    outUidsWithNames.Add(out1.UID);
                }
            });
                    // Only outputs that passed both the name check and the weekly program check
                    // remain to be saved.
                    outputsWithNames = outputsWithNames.Where(out1 => !outUidsWithNames.Contains(out1.UID)).ToList();
            
            if (outputsWithNames.NotAny())
            {
                return Response;
            }

            // This is evaluated before UpdateAll; its result, combined with forceDownload, decides
            // whether the NM job is sent at the end.
            bool doTheNewEntitiesNeedToDownload = DoTheNewEntitiesNeedToDownload(outputsWithNames);

            // Get clones of the enities that are in database
            List<Guid> uids = outputsWithNames.Select(p => p.UID).ToList();
            // The stored outputs and their sites are read before the save. ManageUnshareOutputs
            // and RemoveRelayFromLAGs compare these previous site lists with the incoming ones.
            var oldOutputs = Repository.Query(p => uids.Contains(p.UID), Output.SitesName).ToList();

            ManageUnshareOutputs(oldOutputs, outputsWithNames);

            // Save values
            Repository.UpdateAll(outputsWithNames);

            // The network proxy refreshes its output cache for the saved UIDs and is then
            // released, so no proxy reference outlives this call.
            var networkProxy = NetworkProxy;
            networkProxy.UpdateOutputCache(uids);
            RalnonoServiceLocator.ReleaseProxy(networkProxy);

            // Site-level refresh runs in the background, as in InsertOutputs, while the output
            // cache update below is sent inline.
            var sites = outputsWithNames.SelectMany(i => i.Sites);
            Task.Run(() => WebServiceHelper.SendUpdateToAllClients(sites, RefreshElementType.CURRENT_CACHE_UPDATE));

            SendClientCacheUpdate(outputsWithNames, RefreshElementType.CURRENT_CACHE_UPDATE);

            // Gets the list read before the save as its old outputs.
            RemoveRelayFromLAGs(outputsWithNames, oldOutputs);

            // Send jobs to NM
            if (doTheNewEntitiesNeedToDownload || forceDownload)
            {
                // Without a download need or forceDownload, the saved changes stay in the database
                // and client caches only, and no NM job is sent.
                SendUpdateToNM(outputsWithNames, JobActionType.Update);
            }

            return Response;
        }

        private void ManageUnshareOutputs(List<Output> oldOutputs, List<Output> outputsToSave)
        {
            // Keys are the UIDs being saved. oldOutputs was queried with the same UIDs, so every
            // lookup below finds a match. Duplicate UIDs in outputsToSave make ToDictionary throw
            // ArgumentException.
            var dictionary = outputsToSave.ToDictionary(p => p.UID, q => q);

            var firstOutputReaders = new List<Reader>();
            var secondOutputReaders = new List<Reader>();
            var allReaders = new List<Reader>();
            var allOldFirstOutputReadersUIDs = new List<Guid>();
            var allOldSecondOutputReadersUIDs = new List<Guid>();

            foreach (var oldOutput in oldOutputs)
            {
                var updatedOutput = dictionary[oldOutput.UID];
                List<Guid> oldUIDs = oldOutput.Sites.Select(p => p.UID).ToList();
                List<Guid> newUIDs = updatedOutput.Sites.Select(p => p.UID).ToList();

                var remainingUIDs = oldUIDs.Intersect(newUIDs).ToList();

                // The output is skipped when every stored site is still present; adding sites
                // without removing any causes no unshare work. Example: stored {S1,S2} and
                // incoming {S1,S3} leave S2 as the unshared site.
                if (remainingUIDs.Count == oldUIDs.Count) continue;

                // Some sites where unshared from the Output in the presumption of it intended way 
                var siteUIDsThatWereUnshared = oldUIDs.Except(remainingUIDs).ToList();

                // Local reflex links are deactivated for each output that lost sites, before the
                // readers are collected.
                DeactivateUnsharedOutputsFromLocalReflexes(siteUIDsThatWereUnshared);
               
                List<Reader> localfirstOutputReaders;
                List<Reader> localSecondOutputReaders;
                using (var readerRepository = _repositoryFactory.CreateReaderRepository())
                {
                     // Only readers owned by an unshared site are selected, and only where this
                     // output is their first or second relay.
                     localfirstOutputReaders = readerRepository.Query(p => siteUIDsThatWereUnshared.Contains(p.OwnerSiteUID) && p.FirstOutputUID == oldOutput.UID, Reader.SitesName).ToList();
                     localSecondOutputReaders = readerRepository.Query(p => siteUIDsThatWereUnshared.Contains(p.OwnerSiteUID) && p.SecondOutputUID == oldOutput.UID, Reader.SitesName).ToList();
                }

                // firstOutputReaders and secondOutputReaders build up across outputs without
                // duplicates; their UIDs decide which relay field is cleared. Only readers in
                // allReaders are saved.
                AddReadersToBeUpdated(localfirstOutputReaders, firstOutputReaders);
                allOldFirstOutputReadersUIDs.AddRange(firstOutputReaders.Select(p => p.UID).ToList());
                allOldFirstOutputReadersUIDs = allOldFirstOutputReadersUIDs.Distinct().ToList();

                AddReadersToBeUpdated(localSecondOutputReaders, secondOutputReaders);
                allOldSecondOutputReadersUIDs.AddRange(secondOutputReaders.Select(p => p.UID).ToList());
                allOldSecondOutputReadersUIDs = allOldSecondOutputReadersUIDs.Distinct().ToList();
                
                AddReadersToBeUpdated(firstOutputReaders, allReaders);
                AddReadersToBeUpdated(localSecondOutputReaders, allReaders);
            }

            // allReaders holds unique UIDs, so ToDictionary does not throw. Every UID in the two
            // old-reader lists came from readers added to allReaders, so each lookup below
            // succeeds.
            var localdic = allReaders.ToDictionary(p => p.UID, q => q);

            if (!localdic.Any()) return;

            // A reader found through both relay fields has both fields cleared, and it is still
            // saved only once.
            allOldFirstOutputReadersUIDs.ForEach(p => localdic[p].FirstOutputUID = null);
            allOldSecondOutputReadersUIDs.ForEach(p => localdic[p].SecondOutputUID = null);
            
            // The reader service obtained through MEF receives this call's WCF parameters before
            // it saves the readers.
            var readerWebService = MefServiceLocator.GetInstance<IReaderWebService>();
            PropagateWcfParameters(readerWebService as ReaderWebService);
            readerWebService.UpdateReaders(allReaders, false, false);
        }

        /// <summary>
        /// This works after the client already set those entities
        /// </summary>
        /// <param name="siteUIDsThatWereUnshared"></param>
        private void DeactivateUnsharedOutputsFromLocalReflexes(List<Guid> siteUIDsThatWereUnshared)
        {
            List<LocalReflex> localReflexes;
            using (var reflexRepository = _repositoryFactory.CreateLocalReflexRepository())
            {
                localReflexes = reflexRepository.Query(p => p.LocalReflexes_Outputs.Any(q => siteUIDsThatWereUnshared.Contains(q.Output_1.OwnerSiteUID)),
                    LocalReflex.LocalReflexes_OutputsName+"."+LocalReflexes_Outputs.Output_1Name).ToList();
                // The loop deactivates only links whose output is owned by an unshared site; the
                // reflex's other links keep their state.
                foreach (var localReflex in localReflexes)
                {
                    List<LocalReflexes_Outputs> reflexOutputses = localReflex.LocalReflexes_Outputs.ToList();

                    reflexOutputses.ForEach(p =>
                                            {
                                                if (siteUIDsThatWereUnshared.Contains(p.Output_1.OwnerSiteUID))
                                                {
                                                    p.IsActivated = false;    
                                                }
                                            });
                }   
            }
            // The local reflex update is sent even when no reflex matched; it then gets an empty
            // list.
            var service = MefServiceLocator.GetInstance<ILocalReflexWebService>();
            PropagateWcfParameters(service as LocalReflexWebService);
            service.UpdateLocalReflexes(localReflexes, false);
        }

        private void AddReadersToBeUpdated(List<Reader> firstOutputReaders, List<Reader> allFirstOutputReaders)
        {
            // Appends items from the first list whose UID is not yet in the second, so the target
            // keeps unique UIDs. The source list is not changed.
            var allUIDs = allFirstOutputReaders.Select(p => p.UID).ToList();

            firstOutputReaders.ForEach(p =>
                                       {
                                           if (!allUIDs.Contains(p.UID))
                                           {
                                               allUIDs.Add(p.UID);
                                               allFirstOutputReaders.Add(p);   
                                           }
                                       });
        }

        /// <summary>
        /// After a Output was modified in a condition that it should have been removed form all the LAGs
        /// e.g. when it was reattached to a WP or another change marked it as In Use, this method removed
        /// it from all related LAGs
        /// </summary>
        /// <param name="outputs"></param>
        /// <param name="oldOutputs"></param>
        private void RemoveRelayFromLAGs(List<Output> outputs, List<Output> oldOutputs)
        {
            // Acts only when a single output is updated and it still has at least one site.
            // Multi-output updates, and outputs left with no sites, return at once.
            if (outputs.Count > 1 || outputs.First().Sites.NotAny())
            {
                return;
            }

            List<Guid> newSiteUIDs = outputs.First().Sites.Select(p => p.UID).ToList();
            // oldOutputs is the list read before the update, so it holds the previous site list.
            List<Guid> oldSiteUIDs = oldOutputs.First().Sites.Select(p => p.UID).ToList();
            // Example: stored sites {A,B,C} and new {A} give removed {B,C}; the log line then
            // reports 2 sites.
            List<Guid> removedSiteUIDs = oldSiteUIDs.Except(newSiteUIDs).ToList();

            if (!removedSiteUIDs.Any())
            {
                return;
            }

            // relayUID identifies the single updated output; it is used to find and strip the
            // matching access group units.
            Guid relayUID = outputs.First().UID;
            _logger.Info(string.Format("RemoveRelayfromLAGs({0} - {1} Sites", relayUID, removedSiteUIDs.Count));

            var accessGroupWebService = MefServiceLocator.GetInstance<IAccessGroupWebService>();
            List<AccessGroup> accessGroups;
            using (var accessGroupRepository = _repositoryFactory.CreateAccessGroupRepository())
            {
                // Loads access groups that are owned by a removed site and have a unit referencing
                // this relay, with their units eager-loaded.
                accessGroups = accessGroupRepository.Query(p => removedSiteUIDs.Contains(p.OwnerSiteUID) && p.AccessGroupUnits.Any(q => q.RelayUID == relayUID),
                    AccessGroup.AccessGroupUnitsName).ToList();
            }

            if (!accessGroups.Any())
            {
                return;
            }

            accessGroups.ForEach(p =>
                                 {
                                     // Matching units are copied to a list first, so the
                                     // collection is not modified while it is being enumerated.
                                     List<AccessGroupUnit> relayUnits = p.AccessGroupUnits.Where(u => u.RelayUID == relayUID).ToList();
                                     relayUnits.ForEach(q => p.AccessGroupUnits.Remove(q));
                                 });

            // The groups are saved without the relay's units before the unshare trigger fires, so
            // its listeners see the stripped groups.
            accessGroupWebService.UpdateAccessGroups(accessGroups, true, false);

            // The payload carries all three site lists, so listeners can tell which sites were
            // kept and which were dropped.
            _unShareTrigger.Fire(new TriggerData
                                 {
                                     Data = new ShareTriggerData
                                            {
                                                UID = relayUID,
                                                NewSiteUIDs = newSiteUIDs,
                                                OldSiteUIDs = oldSiteUIDs,
                                                RemovedSiteUIDs = removedSiteUIDs
                                            }
                                 });
        }

        /// <summary>
        /// Gets the entities from UI ds.
        /// </summary>
        /// <param name="uids">The list of IDs.</param>
        /// <returns>List of entities from uids</returns>
        protected override IEnumerable<Output> GetEntitiesFromUIDs(IEnumerable<Guid> uids)
        {
            // UIDs without a match are absent from the result; the order follows the repository,
            // not the input.
            List<Output> result = Repository.Query(p => uids.Contains(p.UID)).ToList();

            return result;
        }

        /// <summary>
        /// Checks the delete cases for Output Deletion.
        /// </summary>
        /// <param name="output">The output.</param>
        /// <returns>Indicates if can be deleted or not.</returns>
        private DeleteResponse CheckOutputToDelete(Output output)
        {
            // Errors accumulate in this response: one per reader using the output as first relay,
            // one per reader using it as second relay, and one per activated local reflex link.
            DeleteResponse response = new DeleteResponse(typeof(Input), output.UID); 
            IReaderRepository readerRepo = _repositoryFactory.CreateReaderRepository();
            
            // get all readers referenced by this OUTPUT
            readerRepo.Query(r => r.FirstOutputUID == output.UID).ForEach(r =>
            {
                response.ErrorMessages.Add(new ErrorData { SenderUid = output.UID, Message = "_0_IsDefinedAs_1_FirstRelay", ErrorParams = new[] { output.Name, r.Name } });
            });
            
            readerRepo.Query(r => r.SecondOutputUID == output.UID).ForEach(r =>
            {
                response.ErrorMessages.Add(new ErrorData { SenderUid = output.UID, Message = "_0_IsDefinedAs_1_SecondRelay", ErrorParams = new[] { output.Name, r.Name } });
            });
           
            IReflexOutputsRepository reflexOutputsRepo = _repositoryFactory.CreateLocalReflexOutputsRepository();
            ILocalReflexRepository localReflexRepository = _repositoryFactory.CreateLocalReflexRepository();
            // The reflex name is looked up with a separate query for each active link.
            reflexOutputsRepo.Query(lro => lro.OutputUID == output.UID && lro.IsActivated).ForEach(lro =>
                {
                   response.ErrorMessages.Add(new ErrorData
                   {
                       SenderUid = output.UID,
                       Message = "Relay_0_IsDefinedInLocalReflex_1_",
                       ErrorParams = new[]
                                         {
                                             output.Name,
                                             localReflexRepository.Query(lr => lr.UID == lro.LocalReflexUID).FirstOrDefault().Name
                                         }
                   }
                );
            });
            return response;
        }

        /// <summary>
        /// Sends the update to NM.
        /// </summary>
        /// <param name="outputs">The outputs.</param>
        /// <param name="actionType">Type of the action.</param>
        private void SendUpdateToNM(IEnumerable<Output> outputs, JobActionType actionType)
        {
            // relayUIDs, controllerUIDs and activeOutputs are built before Task.Run, so the
            // background work uses values fixed at call time.
            var relayUIDs = outputs.Select(p => p.UID).ToList();
            // Get all controllers
            var controllerUIDs = outputs.Select(p => p.ControllerUID).Distinct().ToList();

            // activeControllerUIDs starts as a copy of every controller UID, so activeOutputs
            // holds all the outputs passed in.
            var activeControllerUIDs = controllerUIDs.ToList();

            var activeOutputs = outputs.Where(p => activeControllerUIDs.Contains(p.ControllerUID)).ToList();

            // The job work runs on the thread pool and is not awaited, so the web call returns
            // before jobs are built or sent.
            Task.Run(() =>                       {
                ActionTaskType taskType = ActionTaskType.ActionLiftUpdate;
                
                List<Guid> accessGroupUIDs = new List<Guid>();

                IList<LiftJob> liftJobs;
                // For a delete, access group units that point at the relays are marked deleted and
                // removed, and their groups are collected so lift jobs can be rebuilt.
                if (actionType == JobActionType.Delete)
                {
                    taskType = ActionTaskType.ActionCompleteDeleteOutputs;
                    // Delete LAGs
                    using (var accessGroupUnitRepository = _repositoryFactory.CreateAccessGroupUnitRepository())
                    {
                        AccessGroupUnit[] accessGroupUnits =
                            accessGroupUnitRepository.Query(
                                p => (p.RelayUID.HasValue && relayUIDs.Contains(p.RelayUID.Value))).ToArray();

                        accessGroupUIDs = accessGroupUnits.Select(p => p.AccessGroupUID).Distinct().ToList();
                        accessGroupUnits.ForEach(p => p.MarkAsDeleted());
                        accessGroupUnitRepository.DeleteAll(accessGroupUnits, false);
                    }
                }
                else if (actionType == JobActionType.Insert)
                {
                    taskType = ActionTaskType.ActionAddJobNoNotFound;
                }
                else
                {
                    // For an update, the groups referencing the relays are collected without
                    // deleting any units.
                    using (var accessGroupUnitRepository = _repositoryFactory.CreateAccessGroupUnitRepository())
                    {
                        AccessGroupUnit[] accessGroupUnits =
                            accessGroupUnitRepository.Query(
                                p => (p.RelayUID.HasValue && relayUIDs.Contains(p.RelayUID.Value))).ToArray();
                        accessGroupUIDs = accessGroupUnits.Select(p => p.AccessGroupUID).Distinct().ToList();
                    }
                }

                liftJobs = null;
                // Lift jobs are built only when some access group referenced a relay; the flag
                // passed is true for deletes.
                if (accessGroupUIDs.Any())
                {
                    IList<AccessGroup> accessGroups =
                        MagWebServiceHelper.GetAccessGroupsWithRelations(accessGroupUIDs);

                    liftJobs = LiftWebServiceHelper.GetLiftJobsAccordingToLAGsUpdate(accessGroups,
                        actionType == JobActionType.Delete).ToList();
                }

                if (activeOutputs.Any())
                {
                    // Each lift job gets the outputs job's UID as ParentJobUID and goes into the
                    // same job list, so a single task carries them all.
                    Guid jobUID = Guid.NewGuid();
                    var jobs = new List<Job>
                               {
                                   new OutputsJob
                                   {
                                       JobUID = jobUID,
                                       Outputs = activeOutputs,
                                       JobActionType = actionType                                       
                                   }
                               };

                    // liftJobs stays null when no access group was found; the job list then holds
                    // only the outputs job.
                    if (liftJobs != null)
                    {
                        liftJobs.ForEach(p => p.ParentJobUID = jobUID);
                        liftJobs.ForEach(jobs.Add);
                    }

                    // Send outputs
                    StartTaskForEntitiesAndSendJobs(jobs, taskType, activeOutputs.ToList());
                }


                // If there are no active controllers, don't do anything.
                // Pendings will be done if active controller will send device sync
                if (outputs.Count() <= activeOutputs.Count()) return;
                // Set controllers as pending
                IEnumerable<Guid> inactiveControllerUIDs = controllerUIDs.Except(activeControllerUIDs);
                // The pending flags for the remaining controllers include AccessGroups only when
                // access group units were found.
                Pendings pendings = accessGroupUIDs.Any() ? Pendings.Outputs | Pendings.AccessGroups : Pendings.Outputs;
                ControllerWebServiceHelper.MarkControllersAsPending(inactiveControllerUIDs, pendings);

                // Need to send notification about not running jobs
                IEnumerable<Output> inactiveOutputs = outputs.Except(activeOutputs);
                List<Guid> inactiveRelayUIDs = inactiveOutputs.Select(i => i.UID).ToList();
                // For deletes, these outputs are removed at once through CompleteDeleteOperation
                // instead of waiting for a task result.
                if (taskType == ActionTaskType.ActionCompleteDeleteOutputs)
                {
                    CompleteDeleteOperation(inactiveRelayUIDs, string.Empty);
                }
                // Notifies about the entities that were not sent, then logs the sent count against
                // the total.
                DisplayTaskForNotAvailableEntities(taskType, inactiveOutputs);
                _logger.DebugFormat("Not all the Outputs were sent to the NM [{0}/{1}]",
                   activeOutputs.Count(), outputs.Count());
            });
        }

        private bool ValidateOutputNumber(Validation.ValidationData validationData)
        {
            // Returns true when no other output on the same controller already uses the number,
            // ignoring outputs flagged PENDING_DELETE. Example: output X numbered 3 on C makes Y
            // with 3 on C fail, while X itself with 3 passes.
            return !Repository.Query(o => o.UpdateStatus != (int)UpdateStatusType.PENDING_DELETE
                && o.UID != validationData.UID
                && o.ControllerUID == (Guid)validationData.CombinedValue
                && o.Number == (Int16)validationData.ValidatedData).Any();
        }

        private IEnumerable<Output> CheckOutputsForName(IEnumerable<Output> Outputs, ServiceResponse response)
        {
            var result = new List<Output>();

            // store a temp dictionary of Name, UID, Site
            List<Tuple<string, Guid, Guid>> nameUIDDict = Repository.Query(r => true).Select(r => new Tuple<string, Guid, Guid>(r.Name, r.UID, r.OwnerSiteUID)).ToList();

            // Name, UID and owner site of every stored output were loaded once above; each
            // incoming output is checked against that list in memory.
            foreach (Output output in Outputs)
            {
                if (output.Name.IsNullOrEmpty())
                {
                    output.MarkAsUnchanged();
                    response.ErrorMessages.Add(new ErrorData { Message = "RelayNameIsRequired", SenderType = typeof(Output).AssemblyQualifiedName, SenderUid = output.UID });
                }

                // the name is assigned to a different output of the same site
                if (nameUIDDict.Any(t => t.Item1 == output.Name && t.Item2 != output.UID && t.Item3 == output.OwnerSiteUID))
                {
                    // Example: with stored ("Door", U1, S1), an incoming ("Door", U2, S1) is
                    // rejected, while ("Door", U1, S1) and ("Door", U2, S2) pass. Rejected outputs
                    // are marked unchanged so they are not saved.
                    output.MarkAsUnchanged();
                    response.ErrorMessages.Add(new ErrorData { Message = "_0_NameWasAlreadyDefinedAndWillNotBeSaved", ErrorParams = new[] { output.Name }, SenderType = typeof(Output).AssemblyQualifiedName, SenderUid = output.UID });
                }
                else
                {
                    result.Add(output);
                }
            }
            return result;
        }

        private void ManageRelayAdditionsForLocalReflexes(IEnumerable<Output> outputs)
        {
            // Creates a deactivated link between each new output and every local reflex of its
            // controller. Example: a controller with reflexes R1 and R2 and three new outputs gets
            // six links.
            var controllerUIDs = outputs.Select(p => p.ControllerUID).Distinct().ToList();
            List<Tuple<Guid, Guid>> localReflexUIDTupleList;
            using (var localReflexRepository = _repositoryFactory.CreateLocalReflexRepository())
            {
                localReflexUIDTupleList =
                    localReflexRepository.Query(p => controllerUIDs.Contains(p.ControllerUID))
                        .Select(q => new Tuple<Guid, Guid>(q.UID, q.ControllerUID)).ToList();
            }

            if (localReflexUIDTupleList.Any())
            {
                List<LocalReflexes_Outputs> localReflexesList = new List<LocalReflexes_Outputs>();
                foreach (var outputControllerGroup in outputs.GroupBy(p => p.ControllerUID))
                {
                    var controllerUID = outputControllerGroup.Key;

                    // Outputs on a controller that has no local reflex get no links.
                    if (localReflexUIDTupleList.All(p => p.Item2 != controllerUID))
                    {
                        continue;
                    }

                    foreach (Output output in outputControllerGroup)
                    {
                        // Each link starts with IsActivated false, so the new outputs sit in the
                        // reflex without taking part until they are activated.
                        foreach (Tuple<Guid, Guid> localReflexUIDTuple in localReflexUIDTupleList.Where(p => p.Item2 == controllerUID))
                        {
                            var localReflexOutput = new LocalReflexes_Outputs
                            {
                                IsActivated = false,
                                OutputUID = output.UID,
                                LocalReflexUID = localReflexUIDTuple.Item1
                            };
                            localReflexesList.Add(localReflexOutput);
                        }
                    }
                }

                // All links are inserted in one batch after the loops, in a repository of their
                // own.
                using (var localReflexOutputRepo = _repositoryFactory.CreateLocalReflexOutputsRepository())
                {
                    localReflexOutputRepo.InsertAll(localReflexesList);
                }

                // Every reflex found for these controllers gets a cache refresh after the insert.
                SendRefreshEntities(localReflexUIDTupleList.Select(p => p.Item1).ToList(), typeof(LocalReflex), RefreshElementType.CURRENT_CACHE_UPDATE, true, false);
            }
        }

        public ThinOutputDetails GetThinOutputDetails(Guid outputUID, Guid controllerUID)
        {
            Controller controller;
            using (var controllerRepo = _repositoryFactory.CreateControllerRepository())
            {
                // First throws when the controller, the output, or the view row for the owning
                // site is missing.
                controller = controllerRepo.Query(p => p.UID == controllerUID).First();
            }
            // Get entity
            var output = Repository.Query(p => p.UID == outputUID).First();

            var dataEntity = new RALNONODataEntities();

            // get site information
            var siteinfo = dataEntity.View_SiteOutputs_OwnedByAndShareds.First(p => p.OutputUID == outputUID && !p.IsShared);

            // The names come from the view row for the owning site (IsShared false), while the
            // controller type comes from the controller loaded above.
            var result = new ThinOutputDetails(siteinfo.OutputName, outputUID)
                             {
                                 SiteName = siteinfo.SiteName,
                                 NetworkName = siteinfo.NetworkName,
                                 ControllerName = siteinfo.ControllerName,
                                 ControllerUID = siteinfo.ControllerUID,
                                 ControllerTypeNumber = controller.Type
                             };

            return result;
        }
    }
}
