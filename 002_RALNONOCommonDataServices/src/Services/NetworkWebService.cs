/*
 * Manages TCP and COM network records: it creates, updates, deletes and retypes them through
 * INetworksRepository, checks names, addresses and site ownership, and pushes the results to
 * clients and to the INetworkMonitor proxy. An insert is validated, saved and frozen, and then a
 * NetworksJob is sent on a background task. The job's result arrives through _resultTrigger and is
 * handled by ListenToEndOfJob, and the task's completion arrives through _completeTaskTrigger and
 * is handled by CompleteNetworkTask. An update splits networks into deep changes (timing, agent,
 * address or type), which the monitor reloads, and plain changes, which are only saved; moving a
 * network to another site first rewrites asset ownership and access groups. For setup, every job
 * UID is tracked in a static dictionary, and after SetupFinished a 100 ms timer polls it until all
 * jobs are done, then fires the setup-creation trigger. The static fields are shared by every
 * instance of the service.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Entity;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Threading;
using System.Threading.Tasks;
using RALNONO.Common.CustomTypes;
using RALNONO.Common.CustomTypes.Triggers;
using RALNONO.Common.Entities.DTO;
using RALNONO.Common.Interfaces;
using RALNONO.Common.Dal;
using RALNONO.Common.Attributes.Validation;
using RALNONO.Common.Audit;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Helpers;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.NetworksAgent.API.DTO;
using RALNONO.NetworksAgent.API.Monitor;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.NetworksAgent.API.Shared;
using RALNONO.Common.CustomTypes.Editable;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.CustomTypes.Core;
using RALNONO.Common.CustomTypes.Components;
using RALNONO.Common.Helpers.Network;
using RALNONO.Common.Helpers.Entities;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Collective.Caching;
using static RALNONO.Common.Collective.Constants;
using RALNONO.Common.Triggers;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;
using log4net;
using WcfHelper.Common;
using WcfHelper.Common.Parameters;
using WcfHelper.Common.Parameters.Interfaces;
using Area = RALNONO.Common.Entities.Area;

namespace RALNONO.Common.Data.Services.Services
{
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	[ServiceThrottling(MaxConcurrentCalls = 100, MaxConcurrentSessions = 100, MaxConcurrentInstances = 100)]
	public class NetworkWebService : BaseWebService<Network>, INetworkWebService, ICompleteDeleteOperation, IPingService, IRegisterService, INamesCheckable
    {
		private static readonly ILog _logger = LogManager.GetLogger(typeof(NetworkWebService));
		/// <summary>
		/// Keyed by job UID; each value holds the time the job was registered and whether its end
		/// was received. GenerateNetworkJob adds entries with false, ListenToEndOfJob and
		/// ManageNoNm set them to true, and CheckNetworkJobForCompletion clears the whole
		/// dictionary once every entry is true.
		/// </summary>
		private static readonly ConcurrentDictionary<Guid, Tuple<DateTime, bool>> _networkJobDictionnary = new ConcurrentDictionary<Guid, Tuple<DateTime, bool>>();
		/// <summary>
		/// Carries JobResult data; GenerateNetworkJob filters it by job UID so that
		/// ListenToEndOfJob sees only its own job's result.
		/// </summary>
		private static readonly ITrigger _resultTrigger = TriggersCenter.GetTriggerByType(typeof(ResultTrigger));
		/// <summary>
		/// Fired by ReleaseClientForSetup after every network job registered during setup has
		/// finished.
		/// </summary>
		private static readonly ITrigger _setupCreationTrigger = TriggersCenter.GetTriggerByType(typeof(SetupCreationCompleteTrigger));
		/// <summary>
		/// Set to true by StartSetup and to false by SetupFinished.
		/// </summary>
		private static bool? _isInSetupMode;
		/// <summary>
		/// Increased by the number of networks each time a job ends through ListenToEndOfJob or
		/// ManageNoNm; ReleaseClientForSetup sets it back to zero.
		/// </summary>
		private static int _networksCompleted;
		private static int _totalNumberOfNetworksToRun;
		/// <summary>
		/// Polling timer created by SetupFinished; its subscription is disposed in
		/// ReleaseClientForSetup once all jobs are done.
		/// </summary>
		private static TimeTrigger _timeTrigger;
		private static IDisposable _timeTriggerSubscription;

		/// <summary>
		/// The base class receives the shared logger, and each instance gets its own network
		/// repository from the factory.
		/// </summary>
		public NetworkWebService() : base(_logger)
        {
			Repository = _repositoryFactory.CreateNetworkRepository();
		}

        /// <summary>
        /// Each read calls RalnonoServiceLocator.GetProxy; callers that keep the result in a local
        /// variable pass it to ReleaseProxy when they are done.
        /// </summary>
        public INetworkMonitor NetworkProxy => RalnonoServiceLocator.GetProxy<INetworkMonitor>("NM");

        public INetworksRepository Repository { get; set; }

        /// <summary>
        /// Replaces a stored network with a new object of the requested class that carries the old
        /// network's values, and keeps its controllers attached. The controllers are parked on a
        /// temporary network while the old row is deleted, then moved to the new network, and
        /// finally the temporary network is deleted. The new network is returned.
        /// </summary>
        public Network ChangeNetworkType(Guid networkUid, NetworkType networkType)
        {
	        var network = Repository.Query(n => n.UID == networkUid).FirstOrDefault();
	        var controllerRepository = _repositoryFactory.CreateControllerRepository();
	        var controllers = controllerRepository.Query(c => c.NetworkUID == network.UID);

	        Network newNetwork = new TCPNetwork();
	        if (networkType == NetworkType.TCP)
	        {
		        newNetwork = new TCPNetwork();
		        (newNetwork as TCPNetwork).IPAdress = "0.0.0.0";
	        }
	        if (networkType == NetworkType.Com)
	        {
		        newNetwork = new ComNetwork();
	        }

	        // The memento captures the old network and Restore applies those values to the new
	        // instance; NetworkTypeSetter then sets the type fields to match the new class.
	        var memento = new ValueTypeMemento<Network>(network);
	        memento.Restore(newNetwork);
	        NetworkTypeSetter.SetNetworkType(newNetwork);

	        // The name includes the current time, so each call gets a differently named temporary
	        // network.
	        var tempNetwork = new Network { Name = string.Format("Temp_{0}", DateTime.Now) };
	        // Controllers are moved before the delete so that, while the old row is removed, they
	        // point at a network that exists.
	        foreach (var controller in controllers.ToList())
	        {
		        controller.Network = tempNetwork;
	        }
	        Repository.InsertAll(new[] { tempNetwork });
	        network.MarkAsDeleted();
	        Repository.DeleteAll(new[] { network });

	        // The controllers move to the new network before the temporary one is deleted, for the
	        // same reason as above.
	        foreach (var controller in controllers.ToList())
	        {
		        controller.Network = newNetwork;
	        }
	        Repository.InsertAll(new[] { newNetwork });
	        tempNetwork.MarkAsDeleted();
	        Repository.DeleteAll(new[] { tempNetwork });

	        return newNetwork;
        }

        public void CheckNetworksConnection(Guid[] networkIds)
        {

        }

        /// <summary>
        /// Finishes a deletion: it marks the stored networks as deleted, removes them in one batch,
        /// and tells clients. Site UIDs are collected without duplicates so that each affected site
        /// is refreshed once; a network with no site counts as Guid.Empty. A network whose Type is
        /// neither TCP nor Com throws ArgumentException before anything is deleted.
        /// </summary>
        public void CompleteDeleteOperation(IList<Guid> uids, string userName)
        {
	        List<Network> networksToDelete = Repository.Query(n => uids.Contains(n.UID)).ToList();
	        List<Guid> siteUIDs = new List<Guid>();
	        List<Network> networks = new List<Network>();

	        foreach (Network net in networksToDelete)
	        {
		        Guid siteUid = net.SiteUID ?? Guid.Empty;
		        if (net.Type == (byte) NetworkType.TCP)
		        {
			        var tcp = net as TCPNetwork;
			        tcp.MarkAsDeleted();
			        networks.Add(tcp);
		        }
		        else if (net.Type == (byte) NetworkType.Com)
		        {
			        ComNetwork com = net as ComNetwork;
			        com.MarkAsDeleted();
					networks.Add(com);
		        }
				else
				{
					throw new ArgumentException("Illegal Network Type");
				}
		        
				// The containment check keeps one entry per site, even when several deleted
				// networks share it.
				if (!siteUIDs.Contains(siteUid))
				{
					siteUIDs.Add(siteUid);
				}
			}

	        // A separate repository performs the delete and is disposed as soon as it finishes.
	        using (var networkRe = _repositoryFactory.CreateNetworkRepository())
	        {
		        networkRe.DeleteAll(networks);
			}

			Thread.Sleep(400);

			// After a 400 ms pause, the deleted networks go out to client caches and the sites
			// that owned them are refreshed.
			SendClientCacheUpdate(networks, RefreshElementType.DeleteEntity, true, false, true);
	        SendRefreshEntities(siteUIDs, typeof(Site), RefreshElementType.ServerChanges);
        }

        /// <summary>
        /// Delete networks and propagate the changes to nm
        /// </summary>
        public ServiceResponse DeleteNetworks(IEnumerable<Network> networks, bool replace = false)
        {
	        // Before any network is examined, the response is prepared with the per-item and batch
	        // message keys.
	        var response = new ServiceResponse();
			WebServiceHelper.PrepareServiceResponse(response, networks, "DeleteNetwork_0_", "Delete_0_Networks");
	        var checkOK = WebServiceHelper.CheckEntitiesIfChangesAreAllowed(networks, response);

	        // If the entities fail the change check, nothing is deleted and no per-network checks
	        // run.
	        if (!checkOK) return response; //there are non settings errors

	        var networksToDelete = new List<Network>();
	        foreach (var network in networks)
	        {
				// When replace is true, every network is skipped, so nothing is deleted and the
				// prepared response is returned.
				if (replace) continue;

				var deleteResponse = CheckNetworkToDelete(network);

		        // Only networks that CheckNetworkToDelete found free of controllers are kept; the
		        // rest add their messages and set the error type to Validation.
		        if (deleteResponse.CanBeDeleted)
		        {
					networksToDelete.Add(network);
		        }
		        else
		        {
			        response.ErrorMessages.AddRange(deleteResponse.ErrorMessages);
			        response.ErrorType = ServiceResponseErrorType.Validation;
		        }
			}

			if (networksToDelete.Any())
			{
				// Galaxy networks in the batch are deleted directly. The method returns here only
				// when the batch holds no other networks.
				var galaxyNetwork = networksToDelete.Where(p => p.IsGalaxy).ToList();
				if (galaxyNetwork.Any())
				{
					DeleteGalaxyNetworks(galaxyNetwork);
					if (galaxyNetwork.Count == networksToDelete.Count) return response;
				}

				// The Except leaves only the non-Galaxy networks for the monitor job below.
				networksToDelete = networksToDelete.Except(galaxyNetwork).ToList();
				//first freeze the entity and update the client
				networksToDelete.ForEach(n => n.UpdateStatus = (byte)UpdateStatusType.Deleted);
				Repository.UpdateAll(networksToDelete, true);
				// The job runs on a thread-pool task, so the caller gets the response first. The
				// rows are removed later: when a DeleteNetworks task completes,
				// SpecialCompleteTask calls CompleteDeleteNetworks.
				Task.Factory.StartNew(() =>
				{
					Guid taskUID = Guid.NewGuid();
					var job = new DeleteNetworksJob
					{
						JobUID = taskUID,
						Networks = networksToDelete,
						DeleteNetworksInDatabase = false
					};

					StartTaskForEntitiesAndSendJob(job, ActionTaskType.DeleteNetworks, networksToDelete);
				});
			}
			return response;
		}


		/// <summary>
		/// Sends the Galaxy UIDs to the monitor proxy on a background task and does not wait for
		/// it. After 100 ms it deletes the rows through CompleteDeleteNetworks and reports the end
		/// of the action under a new action UID, so the database delete does not depend on the
		/// proxy call.
		/// </summary>
		private void DeleteGalaxyNetworks(IList<Network> galaxyNetworks)
		{
			Task.Run(() =>
			{
				var proxy = NetworkProxy;
				proxy.DeleteNetworks(galaxyNetworks.Select(p => p.UID).ToList());
				RalnonoServiceLocator.ReleaseProxy(proxy);
			});
			Thread.Sleep(100);
			CompleteDeleteNetworks(galaxyNetworks);
			ActionTaskManager.SendNewAction(Guid.NewGuid(), galaxyNetworks, ActionTaskType.DeleteNetworks, ActionTypeStep.End);

		}

		/// <summary>
		/// UIDs with no stored network are dropped by GetNetworksByUid, so unknown UIDs are ignored
		/// rather than reported.
		/// </summary>
		public ServiceResponse DeleteNetworksByUid(IEnumerable<Guid> networksUids)
		{
			var networks = GetNetworksByUid(networksUids);
			return DeleteNetworks(networks);
		}

		/// <summary>
		/// Returns the names of all networks except the one with the given UID, so an entity can be
		/// checked against every name but its own.
		/// </summary>
		public List<string> GetAllNames(Guid detectUID)
		{
			return Repository.Query(c => c.UID != detectUID).Select(c => c.Name).ToList();
		}

		/// <summary>
		/// get Controllers UID from Networks
		/// </summary>
		public IEnumerable<Guid> GetControllerUIDsFromNetworks(IEnumerable<Guid> uids)
		{
			// The query is run before this using block disposes the repository.
			using (var repository = _repositoryFactory.CreateControllerRepository())
			{
				var ids = repository.Query(p => uids.Contains(p.NetworkUID)).Select(q => q.UID).ToList();
				return ids;
			}
		}

		/// <summary>
		/// check if the network has a lift
		/// </summary>
		public bool DoesNetworkHasLift(Guid uid)
		{
			using (var repository = _repositoryFactory.CreateControllerRepository())
			{
				// Matches only controllers whose purpose is Lift.
				var any = repository.Query(p => (p.NetworkUID == uid) && (p.Purpose == (byte)ControllerPurpose.Lift)).Any();
				return any;
			}
		}

		/// <summary>
		/// check if the network has access controllers
		/// </summary>
		public bool DoesNetworkHasAccessControllers(Guid uid)
		{
			using (var repository = _repositoryFactory.CreateControllerRepository())
			{
				// Any purpose other than Lift counts here, so a network with both kinds of
				// controller returns true from this method and from DoesNetworkHasLift.
				var any = repository.Query(p => (p.NetworkUID == uid) && (p.Purpose != (byte)ControllerPurpose.Lift)).Any();
				return any;
			}
		}

	    public ThinNetwork GetThinNetwork(Guid networkUID)
	    {
		    var network = Repository.Query(n => n.UID == networkUID).FirstOrDefault();
		    // Returns null when no network has the UID.
		    return network != null ? new ThinNetwork(network) : null;
	    }


		public ServiceResponse InsertNetworks(IEnumerable<Network> networks, bool fromSetup = false)
        {
	        var response = new ServiceResponse();
			WebServiceHelper.PrepareServiceResponse(response, networks, "CreateNetwork_0_", "Create_0_Networks");
			_logger.Info("Inserting Network(s)");
	        try
	        {
				var networkList = networks.ToList();
				// Every incoming network is prepared before any check reads it.
				networkList.ForEach(ObjectPreparer.PrepareObject);

				if (IsAnyNameNotValid(networkList, response)) return response;

				// Address checks run before name checks, so a network that fails both is reported
				// only for its address.
				var networkList2 = CheckNetworkAddress(networkList, response).ToList();
				networkList2 = CheckNetworkNames(networkList2, response).ToList();

				if (networkList2.Any())
				{
					//Check for illegal 0.0.0.0
					foreach (var first in networkList2.OfType<TCPNetwork>())
					{
						// Returning here stops the whole batch. No network has been saved yet,
						// because saving happens after this loop.
						if (first.IPAdress == "0.0.0.0")
						{
							response.Add(new ErrorData
							{
								Message = "Illegal IP address for {0}",
								ErrorParams = new[] { first.Name },
								SenderUid = first.UID,
								SenderType = AssemblyNameHelper.Network,
								ErrorType = ErrorType.EnumToBeTranslated
							});
							return response;
						}
						//Check for illegal port 10005
						if (first.IsGalaxy)
						{
							// The port value 10005 is refused for Galaxy networks with the
							// reserved-port message.
							if (first.Port == 10005)
							{
								response.Add(new ErrorData
								{
									Message = "Gx_ThePort_0_IsReservedAndCannotBeUsedToCreateAGalaxyNetwork",
									ErrorParams = new[] { first.Port.ToString() },
									SenderUid = first.UID,
									SenderType = AssemblyNameHelper.Network,
									ErrorType = ErrorType.EnumToBeTranslated
								});
								return response;
							}
							// The new port is compared with the port of every stored Galaxy
							// network, and the cast treats each stored Galaxy network as a
							// TCPNetwork. Networks within the same batch are not compared with
							// each other here.
							var galaxyNetworks = Repository.Query(p => p.IsGalaxy).Cast<TCPNetwork>();
							if (galaxyNetworks.Any(p => p.Port == first.Port))
							{
								response.Add(new ErrorData
								{
									Message = "Gx_TheNetworkGalaxyPort_0_IsAlreadyInUse",
									ErrorParams = new[] { first.Port.ToString() },
									SenderUid = first.UID,
									SenderType = AssemblyNameHelper.Network,
									ErrorType = ErrorType.EnumToBeTranslated
								});
								return response;
							}
						}
					}

					// The return value is not used. The method changes Baudrate on the objects in
					// networkList2, so the values saved below are the corrected ones.
					UpdateBaudrateAsSite(networkList2);
					// This must be worked out before MoveNetworksToRootIfNeeded, because that
					// method sets SiteUID to the root site, after which NeedsMoveToRoot is false
					// for every network. Networks that move are inserted by that method (insert is
					// true) and the rest are inserted here, so each network is inserted once.
					var notMoved = networkList2.Where(p => !NeedsMoveToRoot(p)).ToList();
					MoveNetworksToRootIfNeeded(networkList2, true);
					if (notMoved.Any())
					{
						Repository.InsertAll(notMoved);
					}

					var actionUid = Guid.NewGuid();
					ActionTaskManager.SendNewAction(actionUid, networkList2, ActionTaskType.CreateNetworks, ActionTypeStep.Start);
					var status = UpdateStatusType.IsFrozen | UpdateStatusType.BeingAdded;

					// freeze the networks
					var updatedNetworks = GetNetworksToFreeze(networkList2, status);

					SendClientCacheUpdate(networkList2, RefreshElementType.CreateEntity);
					// No old networks are passed, so SendUpdateToNM goes to GenerateNetworkJob on
					// a background task.
					SendUpdateToNM(actionUid, networkList2, fromSetup);
					// The site list is built before Task.Run, so the background task works on a
					// fixed list.
					var sites = networkList2.SelectMany(i => i.Sites).ToList();
					Task.Run(() => WebServiceHelper.SendUpdateToAllClients(sites, RefreshElementType.CreateEntity));
				}
			}
			catch (Exception e)
	        {
		        return new ServiceResponse
		        {
			        ErrorType = ServiceResponseErrorType.Permanent,
			        ErrorOccurred = true,
			        ErrorMessages = new List<ErrorData>
			        {
				        new ErrorData
				        {
					        Message = e.Message,
					        SenderType = "Database"
				        }
			        }
		        };
	        }
			return response;
		}

		/// <summary>
		/// For each network that is not on the root site and has a non-empty Sites collection, it
		/// makes the root site both its site and its owner. The former owner site is added to Sites
		/// unless the sharing view already links it to the network. The network is then saved, by
		/// insert or update, and unlinked from the root site's Networks3 collection. It returns
		/// true if at least one network was moved. Networks with a null Sites collection are
		/// skipped.
		/// </summary>
		private bool MoveNetworksToRootIfNeeded(IList<Network> networks, bool insert = false)
		{
			bool moved = false;

			foreach (Network network in networks)
			{
				if (network.SiteUID == Guids.MultiSiteRootSiteUID || network.Sites == null) continue;

				if (network.Sites.Any())
				{
					moved = true;

					_logger.Info("Moving the Network " + network.Name + " to ROOT site");
					Site ownerSite;
					using (var repositorySite = _repositoryFactory.CreateSiteRepository())
					{
						// First throws if the owner site no longer exists.
						ownerSite = repositorySite.Query(p => p.UID == network.OwnerSiteUID).First();
					}

					var database = new RALNONODataEntities();
					// The view is read from the database, so the sharing check reflects stored
					// data rather than the incoming Sites list.
					bool ownerSiteUidExistsInSites = database.View_SiteNetworks_Sharings.Any(p => p.NetworkUID == network.UID
					                                                                               && p.SiteUID == ownerSite.UID);
					if (!ownerSiteUidExistsInSites)
					{
						// Adding the former owner keeps the network shared with it after ownership
						// passes to the root site.
						network.Sites.Add(ownerSite);
					}
					network.SiteUID = Guids.MultiSiteRootSiteUID;
					network.OwnerSiteUID = Guids.MultiSiteRootSiteUID;

					if (insert)
					{
						Repository.InsertAll(new List<Network> { network });
					}
					else
					{
						Repository.UpdateAll(new List<Network> { network });
					}

					// This is found only when the incoming Sites collection contains the root
					// site. The root site is then reloaded with Networks3, and this network is
					// removed from that collection and saved.
					Site rootSite = network.Sites.FirstOrDefault(p => p.UID == Guids.MultiSiteRootSiteUID);

					if (rootSite != null)
					{
						using (var sitesRepository = _repositoryFactory.CreateSiteRepository())
						{
							rootSite = sitesRepository.Query(s => s.UID == rootSite.UID, Site.Networks3Name).First();

							rootSite.Networks3.Remove(rootSite.Networks3.FirstOrDefault(s => s.UID == network.UID));

							sitesRepository.UpdateAll(new List<Site> { rootSite });
						}
					}
				}
			}

			return moved;
		}

		/// <summary>
		/// True when MoveNetworksToRootIfNeeded would move the network to the root site.
		/// </summary>
		private static bool NeedsMoveToRoot(Network network)
		{
			return network.SiteUID != Guids.MultiSiteRootSiteUID && network.Sites != null && network.Sites.Any();
		}

		/// <summary>
		/// Fetches a proxy, asks it about the network, and releases it before returning the answer.
		/// </summary>
		public bool IsNetworkAvailable(Network network)
		{
			var proxy = NetworkProxy;
			var isnetworkAvailable = proxy.IsNetworkAvailable(network);
			RalnonoServiceLocator.ReleaseProxy(proxy);
			return isnetworkAvailable;
		}



		public bool Ping()
		{
			return true;
		}

		/// <summary>
		/// Registers this instance with UniqueNameAttribute under "NetworkNameComparer".
		/// </summary>
		public void Register()
		{
			UniqueNameAttribute.AddRepository("NetworkNameComparer", this);
		}

	    public void SendNetworkJobToNM(NetworksJob job, Guid taskUID)
	    {
		    // ManageNoNm is the fallback given to WebServiceHelper. It resets the statuses and
		    // marks the job done, so setup polling can still finish.
		    WebServiceHelper.ProcessJobWithoutTask(job, ManageNoNm, ActionTaskType.CreateNetworks, taskUID); 
	    }

	    /// <summary>
	    /// Ends setup mode and starts a 100 ms timer; on each tick, CheckNetworkJobForCompletion
	    /// checks whether every tracked job is done.
	    /// </summary>
	    public void SetupFinished(int numberOfNetworks)
	    {
		    _isInSetupMode = false;
		    _totalNumberOfNetworksToRun = numberOfNetworks;

		    _logger.Info("Complete to send Network Jobs");

		    _timeTrigger = new TimeTrigger { Interval = TimeSpan.FromMilliseconds(100) };
		    _timeTriggerSubscription = _timeTrigger.Subscribe(z => CheckNetworkJobForCompletion(z.Data));
	    }

	    /// <summary>
	    /// Handles task completion after the base class has handled it. A DeleteNetworks completion
	    /// removes the rows. Update and transfer completions freeze the networks, then on a
	    /// background task refresh controller connectivity, deactivate controllers of the wrong
	    /// type, and update clients. Any other type only sends the client update.
	    /// </summary>
	    public override void SpecialCompleteTask(ActionTaskType type, CompleteTaskTriggerData completeTaskTriggerData)
	    {
		    base.SpecialCompleteTask(type, completeTaskTriggerData);
		    _logger.InfoFormat("SpecialCompleteTask - {0} ", type);

			// The networks are reloaded from the UIDs in the trigger data, so the work below uses
			// stored values.
			var networks = RetrieveEntitiesFromTaskTriggerData(completeTaskTriggerData).ToList();

		    if (ActionTaskType.DeleteNetworks == type)
		    {
			    CompleteDeleteNetworks(networks);
		    }
		    else
		    {
			    if (ActionTaskType.UpdateNetworks == type || ActionTaskType.TransferNetwork == type || ActionTaskType.TransferControllersOnly == type)
			    {
				    Thread.Sleep(400);

					//We need to send refresh entities before detecting wrong controller type. As both mechanism used the same DAL context the update first updated localy changed entities in memory preventing refresh from working.
					//That caused refresh to be ignored and never applied.
				    ControllerWebServiceHelper.FreezeEntireNetworks(networks);
				    // The background steps are spaced out: 150 ms before starting, then two
				    // connectivity refreshes 300 ms apart, another 300 ms, and only then
				    // wrong-type detection and the client update.
				    Task.Run(() =>
				    {
						Thread.Sleep(150);
					    var networkUIDs = networks.Select(p => p.UID).ToList();
					    var service = MefServiceLocator.GetInstance<IControllerWebService>();
					    using (var repository = _repositoryFactory.CreateControllerRepository())
					    {
						    var controllers = repository.Query(p => networkUIDs.Contains(p.NetworkUID)).ToList();
						    var uids = controllers.Select(p => p.UID).ToList();
						
						    service.RefreshControllerConnectivity(uids);
						    Thread.Sleep(300);
						    service.RefreshControllerConnectivity(uids);
						    Thread.Sleep(300);
						    service.DetectAndDeactivateWrongTypeControllers(controllers, WcfWorkstationName);

						    SendClientCacheUpdate(networks, RefreshElementType.ServerChanges);
					    }
				    });
			    }
			    else
			    {
				    SendClientCacheUpdate(networks, RefreshElementType.ServerChanges);
			    }
		    }
	    }

	    /// <summary>
	    /// Also reaches the else branch when the dictionary is empty (0 is not less than 0), so a
	    /// setup with no tracked jobs is released on the first tick.
	    /// </summary>
	    private void CheckNetworkJobForCompletion(object res)
	    {
			var finishedCount = _networkJobDictionnary.Values.Count(p => p.Item2);
		    var jobsCount = _networkJobDictionnary.Values.Count();

		    if (finishedCount < jobsCount)
		    {
			    _logger.InfoFormat("Still waiting for {0}/{1} Network Job definitions", finishedCount, jobsCount);
		    }
		    else
		    {
				// The dictionary is cleared before ReleaseClientForSetup disposes the timer
				// subscription.
				_networkJobDictionnary.Clear();
				ReleaseClientForSetup();
		    }
	    }

	    public void StartSetup()
	    {
		    _isInSetupMode = true;
	    }


	    /// <summary>
	    /// Resets the update status of every controller in the given networks, then of the networks
	    /// themselves, then refreshes their details. The controller reset is skipped when those
	    /// networks have no controllers.
	    /// </summary>
	    public void UnlockNetwork(IEnumerable<Guid> uids)
	    {
			using (var repository = _repositoryFactory.CreateControllerRepository())
		    {
				var controllerUIDs = repository.Query(p => uids.Contains(p.NetworkUID)).Select(q => q.UID).ToArray();
			    if (controllerUIDs.Any())
			    {
					UpdateEntityManager.ReportEndOfAction(controllerUIDs.ToList(), AssemblyNameHelper.Controller, string.Empty, UpdateStatusType.Reset);
			    }
			}

		    UpdateEntityManager.ReportEndOfAction(uids.ToList(), AssemblyNameHelper.Network, string.Empty, UpdateStatusType.Reset);
		    ControllerWebServiceHelper.UpdateNetworkDetails(uids.ToList());
	    }

		/// <summary>
		/// Changing a type through this method is refused: the incoming network is marked
		/// unchanged, and the response carries the message that the change is not allowed and names
		/// the network.
		/// </summary>
		public ServiceResponse UpdateNetworkType(Network newNetwork)
	    {
		    var response = new ServiceResponse();
			var networks = new List<Network> { newNetwork };
		    WebServiceHelper.PrepareServiceResponse(response, networks, "UpdateNetworke_0_", "Update_0_Networks");

		    var oldNetwork = Repository.Query(p => p.UID == newNetwork.UID).FirstOrDefault();
		    newNetwork.MarkAsUnchanged();
		    response.ErrorMessages.Add(new ErrorData
		    {
			    Message = "Changing_0_NetworkTypeIsNotAllowedForNowDeleteItAndThenCreateWithTheN",
			    ErrorParams = new[] { newNetwork.Name },
			    SenderUid = newNetwork.UID
		    });

			return response;
		}

	    /// <summary>
	    /// Saves edits in stages: entity checks, a name check over the whole batch, removal of
	    /// duplicate names and addresses, site-move validation and execution, type patches, moves
	    /// to the root site, an unshare check, then a plain save for networks without deep changes.
	    /// Networks with deep changes are saved, reloaded in the monitor and reported one by one.
	    /// An exception returns a new response with the Permanent error type.
	    /// </summary>
	    public ServiceResponse UpdateNetworks(IEnumerable<Network> networks, bool networkTypeChange = false)
        {
            _logger.Info("Updating");
			var response = new ServiceResponse();

			bool checkOK = WebServiceHelper.CheckEntitiesIfChangesAreAllowed(networks, response);
			if (!checkOK)
			{
				//No deep check required do we have call errors.
				return response;
			}
			try
            {
				var networkList = networks.ToList();
				networkList.ForEach(ObjectPreparer.PrepareObject);
				if (IsAnyNameNotValid(networkList, response)) return response;

				// Here names are checked before addresses, the reverse of InsertNetworks, so a
				// network that fails both is reported only for its name.
				var networklist2 = CheckNetworkNames(networkList, response).ToList();
				networklist2 = CheckNetworkAddress(networklist2, response).ToList();

				var list = networklist2.Select(p => p.UID).ToList();
				// The stored versions, loaded with their Sites, serve as the previous state for
				// the move, unshare and deep-change comparisons.
				var previousNetworksWithSites = Repository.Query(p => list.Contains(p.UID), Network.SitesName).ToList();

	            List<Guid> networksToMoveUIDs;
	            List<View_SiteAssets_OwnedByAndShareds> assets;
	            // One network that cannot move fails the whole call before anything is saved.
	            checkOK = IsMoveNetworkOK(networklist2, previousNetworksWithSites, response, out networksToMoveUIDs, out assets);
	            if (!checkOK)
	            {
		            return response;
	            }

	            // Moves run before any other change is saved. The asset list holds the assets of
	            // every moved network checked in IsMoveNetworkOK.
	            bool movedToAnotherSite = ManageMoveNetworks(networklist2, previousNetworksWithSites, networksToMoveUIDs, assets);

	            networklist2.ForEach(p =>
				{
					// An empty controller-number text is stored as "0".
					if (p.RequiredControllerNumberText.IsNullOrEmpty())
						p.RequiredControllerNumberText = "0";
				});
				var deepchanges = GetDeepChangedNetworks(networklist2, previousNetworksWithSites).ToList();

				//patch for the correct type
				foreach (Network network in deepchanges.Where(p => p.WasOtherType))
				{
					// As the casts show, Type 1 is handled as a ComNetwork and Type 0 as a
					// TCPNetwork; the repository call switches the stored row to the new kind.
					if (network.Type == 1)
					{
						Repository.ReplaceTcpToCom(network.UID, ((ComNetwork)network).SerialNumber);
					}

					if (network.Type == 0)
					{
						Repository.ReplaceComToTcp(network.UID, ((TCPNetwork)network).IPAdress, ((TCPNetwork)network).Port);
					}
				}

				//Move the networks to root
				var networksMovedToRoot = networklist2.Where(NeedsMoveToRoot).ToList();
				var movedToRoot = MoveNetworksToRootIfNeeded(networklist2);

				// all updated networks
				var noChange = networklist2.Except(deepchanges).ToList();

				// Runs after the site moves and root moves above have been saved; on failure, its
				// error is merged into the response and the remaining changes are not saved.
				var unshareResponse = ManageUnshareIfNeeded(networklist2, previousNetworksWithSites);
				if (!unshareResponse.IsSuccessfullyCompleted)
				{
					response += unshareResponse;
					return response;
				}

				if (noChange.Any())
				{
					// Networks that MoveNetworksToRootIfNeeded moved are already saved, so only
					// the other networks are saved here.
					if (noChange.Except(networksMovedToRoot).Any())
					{
						Repository.UpdateAll(noChange.Except(networksMovedToRoot).ToList());
					}
					//Update State View Controllers and IO
					SendClientCacheUpdate(noChange, RefreshElementType.ServerChanges, true, movedToAnotherSite | movedToRoot);
					var update = networklist2;
					// The list is captured in a local before Task.Run, so the background detail
					// update uses this list even though networklist2 is reassigned below.
					Task.Run(() => ControllerWebServiceHelper.UpdateNetworkDetails(update.Select(p => p.UID).ToList()));
				}

	            if (deepchanges.Any())
	            {
		            networklist2 = deepchanges.ToList();

		            var netUIDS = networklist2.Select(p => p.UID).ToList();
		            // ToDictionary throws if two entries share a UID.
		            var previousNetworksSite = networklist2.ToDictionary(p => p.UID);
					var modifiedSites = new List<Network>();

					// The stored site of each deep-changed network.
					var controllers = Repository.Query(p => netUIDS.Contains(p.UID)).ToDictionary(q => q.UID, r => r.SiteUID);

		            foreach (var uid in netUIDS)
		            {
			            // Collects the networks whose stored site differs from the incoming one.
			            if (controllers[uid] != previousNetworksSite[uid].SiteUID)
			            {
							modifiedSites.Add(previousNetworksSite[uid]);
			            }
		            }

					if (deepchanges.Except(networksMovedToRoot).Any())
					{
						Repository.UpdateAll(deepchanges.Except(networksMovedToRoot).ToList());
					}
					NetworkProxy.UpdateNetworkDetails(deepchanges.Select(p => p.UID));
					// If any network changed agent, the whole batch is reported as
					// TransferNetwork; otherwise it is UpdateNetworks.
					var type = deepchanges.Any(p => p.WasOtherSplit) ? ActionTaskType.TransferNetwork : ActionTaskType.UpdateNetworks;
					foreach (var net in deepchanges)
					{
						// Each network is reloaded separately, and its end is reported under its
						// own action UID.
						NetworkProxy.ReloadNetwork(net.UID, true);
						ActionTaskManager.SendNewAction(Guid.NewGuid(), new List<Network>{net}, type, ActionTypeStep.End);
					}
					SendClientCacheUpdate(deepchanges, RefreshElementType.ServerChanges, false);

					var sites = networklist2.SelectMany(i => i.Sites);
					Task.Run(() => WebServiceHelper.SendUpdateToAllClients(sites, RefreshElementType.ServerChanges, false, movedToRoot | movedToAnotherSite));

					return response;
	            }
			}
			catch (Exception e)
            {
                _logger.Warn("ERROR update network repository", e);
                // The new response carries only the error type; the messages gathered so far are
                // not returned.
                return new ServiceResponse { ErrorType = ServiceResponseErrorType.Permanent };
            }
            return response;
        }

		/// <summary>
		/// For each network in networksToMoveUIDs: its unshared readers and inputs move under the
		/// new site in the logical view; its unshared readers are removed from access groups owned
		/// by the old owner site; readers on its access-control controllers are added to the new
		/// site's any-time access group with the always weekly program; ownership is rewritten in
		/// the database; and the sites are refreshed. It returns false when nothing moves and true
		/// otherwise.
		/// </summary>
		private bool ManageMoveNetworks(List<Network> networksToUpdate, List<Network> previousNetworksWithSites, List<Guid> networksToMoveUIDs, List<View_SiteAssets_OwnedByAndShareds> assets)
		{
			if (!networksToMoveUIDs.Any())
			{
				return false;
			}

			var previousNetworks = previousNetworksWithSites.Where(p => networksToMoveUIDs.Contains(p.UID)).ToList();
			var networks = networksToUpdate.Where(p => networksToMoveUIDs.Contains(p.UID)).ToList();

			var service = MefServiceLocator.GetInstance<IAccessGroupWebService>();

			foreach (var networkUID in networksToMoveUIDs)
			{
				var newNetwork = networks.First(p => p.UID == networkUID);
				// SiteUID.Value throws if the new site is null.
				var newSiteUID = newNetwork.SiteUID.Value;

				var previousNetworkOwnerSite = previousNetworksWithSites.First(p => p.UID == newNetwork.UID).OwnerSiteUID;

				var allReaderUIDs = assets
									.Where(p => p.AssetType == "5-Reader" && p.NetworkUID == networkUID && !p.IsShared)
									.Select(q => q.AssetUID)
									.ToList();

				var allInputUIDs = assets
									.Where(p => p.AssetType == "3-Input" && p.NetworkUID == networkUID && !p.IsShared)
									.Select(q => q.AssetUID)
									.ToList();

				ReplaceReaderSiteForLogicalView(allReaderUIDs, allInputUIDs, newSiteUID);

				// Only readers on access-control controllers join the new site's any-time group;
				// readers on other controllers are just removed from the old groups.
				var controllerReaderUIDs = assets
									.Where(p => p.AssetType == "5-Reader" && p.NetworkUID == networkUID && !p.IsShared && p.ControllerPurpose == (byte)ControllerPurpose.AccessControl)
									.Select(q => q.AssetUID)
									.ToList();

				List<AccessGroup> accessGroups;
				using (var repositoryAccessGroupUnit = _repositoryFactory.CreateAccessGroupUnitRepository())
				{
					// The query stays deferred and is used inside the nested block while its
					// repository is still open.
					var accessGroupsUids = repositoryAccessGroupUnit.Query(p => allReaderUIDs.Contains(p.ReaderUID) && p.AccessGroupUID != AccessGroup.AnyTimeAnyWhere).Select(q => q.AccessGroupUID).Distinct();
					
					using (var repositoryAccessGroup = _repositoryFactory.CreateAccessGroupRepository())
					{
						// Only groups owned by the previous owner site are edited; groups owned by
						// other sites keep these readers.
						accessGroups = repositoryAccessGroup.Query(p => p.OwnerSiteUID == previousNetworkOwnerSite && accessGroupsUids.Contains(p.UID), AccessGroup.AccessGroupUnitsName).ToList();
					}
				}
				foreach (var accessGroup in accessGroups)
				{
					var unitsToRemove = accessGroup.AccessGroupUnits.Where(p => allReaderUIDs.Contains(p.ReaderUID)).ToList();
					unitsToRemove.ForEach(p => accessGroup.AccessGroupUnits.Remove(p));
					service.UpdateAccessGroup(accessGroup, false);
				}

				AccessGroup anyTimeAnyWhereAccessGroup;
				using (var repositoryAccessGroup = _repositoryFactory.CreateAccessGroupRepository())
				{
					// First throws if the new site has no any-time access group.
					anyTimeAnyWhereAccessGroup = repositoryAccessGroup.Query(p => p.IsAnyTimeAnyWhere && p.OwnerSiteUID == newSiteUID && p.UID != Guids.MultiSiteRootSiteUID, AccessGroup.AccessGroupUnitsName).First();
				}
				foreach (var readerGuid in controllerReaderUIDs)
				{
					var unit = new AccessGroupUnit
					{
						AccessGroupUID = anyTimeAnyWhereAccessGroup.UID,
						ReaderUID = readerGuid,
						IsNew = true,
						WeeklyProgramUID = WeeklyProgram.AlwaysWpGuid,
						IsEditable = false
					};

					anyTimeAnyWhereAccessGroup.AccessGroupUnits.Add(unit);
				}
				service.UpdateAccessGroup(anyTimeAnyWhereAccessGroup, false);


				UpdateAssetsInDatabaseForOwnerSite(assets, networkUID, newNetwork);

				// This covers the sites of every updated network and every previous network, not
				// just the one in this iteration, and is sent once per moved network.
				var asg = networksToUpdate.Select(p => p.SiteUID.Value)
							.Union(previousNetworksWithSites.Select(p => p.SiteUID.Value))
							.Distinct()
							.ToList();

				SendRefreshEntities(asg, typeof(Site), RefreshElementType.ServerChanges);
			}

			return true;
		}

		/// <summary>
		/// Finds the logical view entry whose EntityID is the new site's UID text; if there is
		/// none, nothing changes. Otherwise, entries of entity type 2 or 4 whose EntityID matches
		/// one of the reader or input UIDs are placed under that entry, and all changes are saved
		/// at once. Matching compares Guid.ToString() text, so stored EntityID values must be in
		/// that format to match.
		/// </summary>
		private void ReplaceReaderSiteForLogicalView(List<Guid> allReaderUIDs, List<Guid> allInputUIDs, Guid newSiteUID)
		{
			using (var context = new RalnonoDatabaseContext())
			{
				var site = context.LogicalViews.FirstOrDefault(p => p.EntityID == newSiteUID.ToString());

				if (site == null) return;

				var pid = site.id;
				// The candidate entries are read and compared in memory, and the pid changes are
				// tracked by the context until SaveChanges.
				foreach (var entry in context.LogicalViews.Where(x => x.EntityType == 2 || x.EntityType == 4))
				{
					if (allReaderUIDs.Any(x => x.ToString() == entry.EntityID) ||
						allInputUIDs.Any(x => x.ToString() == entry.EntityID))
					{
						entry.pid = pid;
					}
				}
				context.SaveChanges();
			}
		}

		/// <summary>
		/// Makes the new site the owner of this network's controllers, inputs, outputs and readers,
		/// shared or not, and of the Galaxy alarm zones of its unshared controllers. It clears each
		/// reader's in and out areas unless they are the out-of-site or site area, removes reader
		/// sharing with the new site, detaches inputs from their input groups, and then removes the
		/// remaining sharing rows through RemoveOldSharingFromAssets.
		/// </summary>
		private void UpdateAssetsInDatabaseForOwnerSite(List<View_SiteAssets_OwnedByAndShareds> assets, Guid networkUID, Network newNetwork)
		{
			var newSiteUID = newNetwork.SiteUID.Value;
			var db = new DatabaseFactory();

			var controllerUIDs = assets.Where(p => p.AssetType == "2-Controller" && p.NetworkUID == networkUID).Select(q => q.AssetUID).ToList();
			var inputUIDs = assets.Where(p => p.AssetType == "3-Input" && p.NetworkUID == networkUID).Select(q => q.AssetUID).ToList();
			var outputUIDs = assets.Where(p => p.AssetType == "4-Output" && p.NetworkUID == networkUID).Select(q => q.AssetUID).ToList();
			var readerUIDs = assets.Where(p => p.AssetType == "5-Reader" && p.NetworkUID == networkUID).Select(q => q.AssetUID).ToList();


			using (var repositoryAlarmZone = _repositoryFactory.CreateAlarmZoneRepository())
			{
				//update the new owner for all alarm zones inside controller
				var uids = assets.Where(p => p.AssetType == "2-Controller" && p.NetworkUID == networkUID && !p.IsShared).Select(q => q.AssetUID).ToList();
				var alarmZone = repositoryAlarmZone.Query(p => p.IsGalaxy && uids.Contains(p.GalaxyControllerUID.Value)).Select(p => p.UID).ToList();

				if (alarmZone.Any())
				{
					db.GetDB().ExecuteStoreCommand($"UPDATE InputGroups SET OwnerSiteUID = '{newSiteUID}' WHERE UID IN ('{string.Join("', '", alarmZone)}')");
				}
			}

			if (controllerUIDs.Any())
			{
				db.GetDB().ExecuteStoreCommand($"UPDATE Controllers SET OwnerSiteUID = '{newSiteUID}' WHERE UID IN ('{string.Join("', '", controllerUIDs)}')");
			}

			if (readerUIDs.Any())
			{
				db.GetDB().ExecuteStoreCommand($"UPDATE Readers     SET OwnerSiteUID = '{newSiteUID}' WHERE UID IN ('{string.Join("', '", readerUIDs)}')");
				// An area set to Area.OutOfSiteUID or Area.SiteUID keeps its value; any other area
				// is cleared.
				db.GetDB().ExecuteStoreCommand($"UPDATE Readers     SET InAreaUID = null  WHERE UID IN ('{string.Join("', '", readerUIDs)}') " +
				                               $"AND InAreaUID  <> '{Area.OutOfSiteUID}' AND InAreaUID <> '{Area.SiteUID}'");
				db.GetDB().ExecuteStoreCommand($"UPDATE Readers     SET OutAreaUID = null  WHERE UID IN ('{string.Join("', '", readerUIDs)}') " +
				                               $"AND OutAreaUID <> '{Area.OutOfSiteUID}' AND OutAreaUID <> '{Area.SiteUID}'");

				db.GetDB().ExecuteStoreCommand($"DELETE FROM SiteReaders_Sharing      WHERE Reader_UID IN ('{string.Join("', '", readerUIDs)}') " +
											   $"AND Site_UID = '{newSiteUID}'");
			}

			if (inputUIDs.Any())
			{
				db.GetDB().ExecuteStoreCommand($"UPDATE Inputs      SET OwnerSiteUID = '{newSiteUID}' WHERE UID IN ('{string.Join("', '", inputUIDs)}')");

				List<Input> inputs;
				using (var repositoryInput = _repositoryFactory.CreateInputRepository())
				{
					// Only inputs that belong to an input group are loaded; all others are left as
					// they are.
					inputs = repositoryInput.Query(p => inputUIDs.Contains(p.UID) && p.InputGroupUID != null).ToList();
				}
				if (inputs.Any())
				{
					// Each such input loses its group, its weekly program and its armed flag, and
					// is saved through IInputWebService with this call's WCF parameters passed on.
					inputs.ForEach(p =>
						{
							p.InputGroupUID = null;
							p.WeeklyProgramUID = null;
							p.IsArm = false;
						});
					var service = MefServiceLocator.GetInstance<IInputWebService>();
					PropagateWcfParameters(service);
					service.UpdateInputs(inputs);
				}
			}

			if (outputUIDs.Any())
			{
				db.GetDB().ExecuteStoreCommand($"UPDATE Outputs     SET OwnerSiteUID = '{newSiteUID}' WHERE UID IN ('{string.Join("', '", outputUIDs)}')");
			}

			// Also set again at the end of RemoveOldSharingFromAssets.
			newNetwork.OwnerSiteUID = newSiteUID;

			RemoveOldSharingFromAssets(networkUID, newNetwork, controllerUIDs, inputUIDs, outputUIDs, readerUIDs, newSiteUID, db);
		}

		/// <summary>
		/// Asks the sharing view which of the given assets are shared with the new site, and
		/// deletes those sharing rows for controllers, readers, inputs and outputs. After the move,
		/// the new site owns them instead.
		/// </summary>
		private void RemoveOldSharingFromAssets(Guid networkUID, Network newNetwork, List<Guid> controllerUIDs, List<Guid> inputUIDs,
												List<Guid> outputUIDs, List<Guid> readerUIDs, Guid newSiteUID, DatabaseFactory db)
		{

			// Union removes duplicate UIDs across the four lists.
			var allUIDs = controllerUIDs.Union(inputUIDs).Union(outputUIDs).Union(readerUIDs);

			List<View_SiteAssets_OwnedByAndShareds> allAssetsSharedWithNewSite;
			using (var repositoryView_SiteAssets_OwnedByAndShareds = _repositoryFactory.CreateView_SiteAssets_OwnedByAndSharedsRepository())
			{
				allAssetsSharedWithNewSite = repositoryView_SiteAssets_OwnedByAndShareds.Query(p => p.IsShared && allUIDs.Contains(p.AssetUID) && p.SiteUID == newSiteUID).ToList();
			}

			// The parameter lists are reassigned, so from here on they hold only the assets shared
			// with the new site.
			controllerUIDs = allAssetsSharedWithNewSite.Where(p => p.AssetType == "2-Controller" && p.NetworkUID == networkUID).Select(q => q.AssetUID).ToList();
			inputUIDs = allAssetsSharedWithNewSite.Where(p => p.AssetType == "3-Input" && p.NetworkUID == networkUID).Select(q => q.AssetUID).ToList();
			outputUIDs = allAssetsSharedWithNewSite.Where(p => p.AssetType == "4-Output" && p.NetworkUID == networkUID).Select(q => q.AssetUID).ToList();
			readerUIDs = allAssetsSharedWithNewSite.Where(p => p.AssetType == "5-Reader" && p.NetworkUID == networkUID).Select(q => q.AssetUID).ToList();


			if (controllerUIDs.Any())
			{
				db.GetDB().ExecuteStoreCommand(
					$"DELETE FROM SiteControllers_Sharing WHERE Controller_UID IN ('{string.Join("', '", controllerUIDs)}') AND Site_UID = '{newSiteUID}' ");
			}


			if (readerUIDs.Any())
			{
				db.GetDB().ExecuteStoreCommand(
					$"DELETE FROM SiteReaders_Sharing     WHERE Reader_UID IN ('{string.Join("', '", readerUIDs)}') AND Site_UID = '{newSiteUID}' ");
			}


			if (inputUIDs.Any())
			{
				db.GetDB().ExecuteStoreCommand(
					$"DELETE FROM SiteInputs_Sharing      WHERE Input_UID IN ('{string.Join("', '", inputUIDs)}') AND Site_UID = '{newSiteUID}' ");
			}


			if (outputUIDs.Any())
			{
				db.GetDB().ExecuteStoreCommand(
					$"DELETE FROM SiteOutputs_Sharing     WHERE Output_UID IN ('{string.Join("', '", outputUIDs)}') AND Site_UID = '{newSiteUID}' ");
			}

			newNetwork.OwnerSiteUID = newNetwork.SiteUID.Value;
		}

		/// <summary>
		/// A network needs a move when its incoming SiteUID differs from the stored one. A move is
		/// refused if the network is shared with other sites and the target is not the root site,
		/// or if any of its unshared assets is owned by a site other than the old one. The first
		/// failure adds a message and returns false. Networks that pass are listed in
		/// movedNetworkUIDs, and their assets are added to the assets list. A network missing from
		/// the stored list also fails.
		/// </summary>
		private bool IsMoveNetworkOK(List<Network> networksToUpdate, List<Network> oldNetworks, ServiceResponse response, out List<Guid> movedNetworkUIDs, out List<View_SiteAssets_OwnedByAndShareds> assets)
		{
			movedNetworkUIDs = new List<Guid>();
			assets = new List<View_SiteAssets_OwnedByAndShareds>();
			foreach (var network in networksToUpdate)
			{
				var oldNetwork = oldNetworks.FirstOrDefault(p => p.UID == network.UID);
				if (oldNetwork == null)
				{
					// The stored row is gone, so the update is refused with a message naming the
					// network.
					response.Add(new ErrorData(){Message =  "CannotUpdateNetwork_0__ItSeemsToHaveBeenDeleted", ErrorParams = new[] { network.Name } });
					return false;
				}

				if (oldNetwork.SiteUID != network.SiteUID)
				{
					// only site share authorized
					if (network.Sites.Any() && network.SiteUID != Guids.MultiSiteRootSiteUID)
					{
						response.Add(new ErrorData {Message =  "CannotUpdateNetwork_0_BecauseIt_sSharedWithOtherOrganizationSites", ErrorParams = new[] { network.Name } });
						return false;
					}

					// asset sites moveability check
					var newNetwork = network as Network;
					// Assets of every moved network are collected. On failure, assets holds only
					// the offending assets, for the message.
					List<View_SiteAssets_OwnedByAndShareds> networkAssets;
					var moveable = IsAnyDescendantNotMoveable(newNetwork.UID, oldNetwork.SiteUID.Value, out networkAssets);
					assets = moveable ? assets.Concat(networkAssets).ToList() : networkAssets;
					if (!moveable)
					{
						// With one offending asset named R1, the parameters are {name, "R1", ""}.
						// With three assets A, B and C, they are {name, "3", "A, B, C"}, and the
						// plural message is used.
						var message = assets.Count == 1
							? "CannotUpdateNetwork_0_Because_1_BelongsToAnotherOrganization_"
							: "CannotUpdateNetwork_0_Because_1_Assets__2__BelongToAnotherOrganization_";

						string[] p = {network.Name, string.Empty, string.Empty};

						if (assets.Count == 1)
						{
							p[1] = assets.First().AssetName;
						}
						else
						{
							p[1] = assets.Count.ToString();
							p[2] = string.Join(", ", assets.Select(q => q.AssetName));
						}

						response.Add(new ErrorData() { Message = message, ErrorParams = p});
						return false;
					}

					movedNetworkUIDs.Add(network.UID);
				}
			}
			return true;
		}

		/// <summary>
		/// Returns true when every unshared, non-site asset of the network is owned by oldSiteUID.
		/// When it returns false, assets is narrowed to the assets owned elsewhere.
		/// </summary>
		private bool IsAnyDescendantNotMoveable(Guid networkUID, Guid oldSiteUID, out List<View_SiteAssets_OwnedByAndShareds> assets)
		{
			using (var repository = _repositoryFactory.CreateView_SiteAssets_OwnedByAndSharedsRepository())
			{
				assets = repository.Query(p => p.NetworkUID == networkUID && !p.IsShared && p.AssetType != "0-Site").ToList();
			}

			if (assets.Any(p => p.AssetOwnerSiteUID != oldSiteUID))
			{
				assets = assets.Where(p => p.AssetOwnerSiteUID != oldSiteUID).ToList();
				return false;
			}

			return true;
		}

		/// <summary>
		/// For each network, finds the sites in the stored Sites that are missing from the incoming
		/// Sites. Controllers of that network owned by a removed site block the unshare. One error
		/// covers all networks: it names the controller when there is one, or gives the count when
		/// there are several. If nothing blocks, the returned response has no errors. Networks with
		/// no stored version are skipped.
		/// </summary>
		private ServiceResponse ManageUnshareIfNeeded(List<Network> networksToUpdate, IEnumerable<Network> oldNetworks)
		{
			var controllersIpRemoved = new List<Controller>();
			var response = new ServiceResponse();

			foreach (var network in networksToUpdate)
			{
				var oldNetwork = oldNetworks.FirstOrDefault(p => p.UID == network.UID);
				if (oldNetwork == null) continue;

				var oldSitesUID = oldNetwork.Sites.Select(p => p.UID).ToList();
				var sitesUID = network.Sites.Select(p => p.UID).ToList();

				var sitesUIDRemoved = new List<Guid>();

				oldSitesUID.ForEach(p =>
				{
					if (!sitesUID.Contains(p))
					{
						sitesUIDRemoved.Add(p);
					}
				});

				if (!sitesUIDRemoved.Any()) continue;

				List<Controller> controllers;
				using (var repository = _repositoryFactory.CreateControllerRepository())
				{
					controllers = repository.Query(p => p.NetworkUID == network.UID && sitesUIDRemoved.Contains(p.OwnerSiteUID)).ToList();
				}
				if (!controllers.Any()) continue;
				

				controllersIpRemoved.AddRange(controllers);
			}
			if (controllersIpRemoved.Any())
			{
				response.Add(new ErrorData
				{
					Message = controllersIpRemoved.Count() == 1
						? "YouMustRemove_0_BeforeTheNetworkCanBeUnshared_"
						: "YouMustRemove_0_ControllersFromTheNetworkBeforeTheNetworkCanBeUnshared_",
					ErrorParams = new[] { controllersIpRemoved.Count() == 1 ? controllersIpRemoved.First().Name : controllersIpRemoved.Count().ToString() },
				});
			}
			return response;
		}

	    public IEnumerable<ThinNetwork> GetNetworksByUIDs(List<Guid> uids)
	    {
		    var networks = Repository.Query(p => uids.Contains(p.UID)).Select(n => new ThinNetwork(n));
		    return networks.ToList();
	    }

	    #region Private Methods

	    /// <summary>
	    /// Loads the full stored networks for the base class, in one query.
	    /// </summary>
	    protected override IEnumerable<Network> GetEntitiesFromUIDs(IEnumerable<Guid> uids)
	    {
		    var networks = Repository.Query(p => uids.Contains(p.UID)).ToList();
		    return networks;
	    }

	    /// <summary>
	    /// Loads all stored COM and TCP networks once. A COM network conflicts when a stored
	    /// network with another UID has the same serial number; a TCP network conflicts when one
	    /// has the same IP address and port. Conflicting networks are marked unchanged, reported,
	    /// and left out of the result. For example, if network A is stored with address X and port
	    /// 4000, an incoming network B with X and port 4000 is dropped, while A itself is kept.
	    /// Only stored networks are compared, and networks of neither class are dropped without a
	    /// message.
	    /// </summary>
	    private IEnumerable<Network> CheckNetworkAddress(IEnumerable<Network> networks, ServiceResponse response)
		{
			var correctNetworks = new List<Network>();
			var comNetworks = Repository.Query(p => p.Type == (byte)NetworkType.Com).ToList().Cast<ComNetwork>().ToList();
			var tcpNetworks = Repository.Query(p => p.Type == (byte)NetworkType.TCP).ToList().Cast<TCPNetwork>().ToList();

			foreach (Network network in networks)
			{
				if (network is ComNetwork)
				{
					var comNet = network as ComNetwork;
					if (comNetworks.Any(p => p.SerialNumber == comNet.SerialNumber && p.UID != comNet.UID))
					{
						comNet.MarkAsUnchanged();
						response.ErrorMessages.Add(new ErrorData
						{
							SenderType = comNet.GetType().AssemblyQualifiedName,
							SenderUid = comNet.UID,
							Message = "TheCOMPort_0_IsAlreadyUsedByANetwork_1_willNotBeSaved",
							ErrorParams = new[] { comNet.SerialNumber.ToString(), comNet.Name }
						});
					}
					else
					{
						correctNetworks.Add(network);
					}
				}
				else if (network is TCPNetwork)
				{
					var tcpNet = network as TCPNetwork;
					if (tcpNetworks.Any(p => p.IPAdress == tcpNet.IPAdress && p.Port == tcpNet.Port && p.UID != tcpNet.UID))
					{
						tcpNet.MarkAsUnchanged();
						response.ErrorMessages.Add(new ErrorData
						{
							SenderType = tcpNet.GetType().AssemblyQualifiedName,
							SenderUid = tcpNet.UID,
							Message = "ATcpNetworkWithTheAddress_0_1_IsAlreadyUsedInTheSystem_2_willNotBeSaved",
							ErrorParams = new[] { tcpNet.IPAdress, tcpNet.Port.ToString(), tcpNet.Name }
						});
					}
					else
					{
						correctNetworks.Add(network);
					}
				}
			}
			return correctNetworks;
		}

	    private IEnumerable<Network> CheckNetworkNames(IEnumerable<Network> networks, ServiceResponse response)
	    {
		    var correctNetworks = new List<Network>();
		    // Every stored name is loaded and compared in memory with ==, so matching is exact and
		    // case-sensitive, and a network's own UID never counts against it.
		    var networksInfo = Repository.Query(n => true).Select(n => new Tuple<string, Guid>(n.Name, n.UID)).ToList();

		    foreach (Network network in networks)
		    {
			    if (networksInfo.Any(t => t.Item1 == network.Name && t.Item2 != network.UID))
			    {
				    //a network has already his name in the database
				    network.MarkAsUnchanged();
				    response.ErrorMessages.Add(new ErrorData
				    {
					    Message = "ANetworkNamed_0_IsAlreadyDefinedItWillNotBeSaved",
					    ErrorParams = new[] { network.Name },
					    SenderUid = network.UID
				    });
			    }
			    else
			    {
				    correctNetworks.Add(network);
			    }
		    }
		    return correctNetworks;
	    }

		private bool IsAnyNameNotValid(IEnumerable<Network> networks, ServiceResponse response)
		{
			// A single blank or whitespace name rejects the batch; the message's SenderUid is the
			// first network's UID, not necessarily the UID of the network at fault.
			if (networks.Any(p => string.IsNullOrWhiteSpace(p.Name)))
		    {
			    response.CaptionFormatString = "SavingNetwork";
				response.Add(new ErrorData { SenderType = AssemblyNameHelper.Network , Message = "NetworkNameIsRequired", SenderUid = networks.First().UID });
				return true;
			}

            return false;
        }

		/// <summary>
		/// Check if a network is deletable. Networks are not deletable if they still have controllers.
		/// </summary>
		/// <param name="network">network to check</param>
		/// <returns>the delete response with the reasons why the network cannot be deleted</returns>
		private DeleteResponse CheckNetworkToDelete(Network network)
		{
			var response = new DeleteResponse(typeof(Network), network.UID);

			var controllers = _repositoryFactory.CreateControllerRepository().Query(c => c.NetworkUID == network.UID).ToList();

			if (controllers.Any())
			{
				// One controller puts its name in the message; two or more put the count instead.
				if (controllers.Count == 1)
				{
					var msg = "CannotDelete_0_TheController_1_StillBelongsToIt";
					var controller = controllers.First();
					response.ErrorMessages.Add(new ErrorData
					{
						Message = msg,
						ErrorParams = new[] { network.Name, controller.Name },
						SenderUid = network.UID,
						ErrorType = ErrorType.EnumToBeTranslated
					});
				}
				else
				{
					var msg = "CannotDelete_0_ItStillHas_1_Controllers";
					response.ErrorMessages.Add(new ErrorData
					{
						Message = msg,
						ErrorParams = new[] { network.Name, controllers.Count.ToString() },
						SenderUid = network.UID,
						ErrorType = ErrorType.EnumToBeTranslated
					});
				}
			}

			return response;
		}

		/// <summary>
		/// Null or empty input only logs a warning; otherwise the UIDs go to
		/// CompleteDeleteOperation under the caller's workstation name.
		/// </summary>
		private void CompleteDeleteNetworks(IEnumerable<Network> networks)
		{
			if (networks != null && networks.Any())
			{
				var networkUIDs = networks.Select(n => n.UID).ToList();

				CompleteDeleteOperation(networkUIDs, WcfWorkstationName);
			}
			else
			{
				_logger.Warn("Empty list of network to delete");
			}
		}

		/// <summary>
		/// Completes a network job task and releases the networks
		/// </summary>
		/// <param name="completeTaskTriggerData"></param>
		private void CompleteNetworkTask(CompleteTaskTriggerData completeTaskTriggerData)
		{
			_logger.Info("Entering CompleteNetworkTask");
			try
			{
				// The networks are reloaded from the job entries, so stored values are used.
				List<Network> networks = RetrieveNetworksFromTaskTriggerData(completeTaskTriggerData).ToList();
				var jobResult = completeTaskTriggerData.Results.FirstOrDefault();

				var actionType = ActionTaskType.CreateNetworks;
				var status = UpdateStatusType.IsFrozen | UpdateStatusType.BeingAdded;

				// An update job turns the action into TransferControllersOnly with a
				// change-pending status and refreshes controller connectivity. Any other network
				// result stays CreateNetworks with being-added. A result that is missing or of
				// another kind is logged, and the defaults are used.
				if (jobResult != null && jobResult is NetworkJobResult)
				{
					NetworkJobResult netJobResult = jobResult as NetworkJobResult;
					if (netJobResult.IsAnUpdateJob)
					{
						actionType = ActionTaskType.TransferControllersOnly;
						status = UpdateStatusType.IsFrozen | UpdateStatusType.ChangeStatusPending;
					}

					if (actionType == ActionTaskType.TransferControllersOnly)
					{
						RefreshControllersFromNetworks(networks.Select(p => p.UID).ToList());
					}
				}
				else
				{
					_logger.Error("ILLEGAL JOB RESULT IN CompleteNetworkTask");
				}

				ControllerWebServiceHelper.FreezeEntireNetworks(networks, false, status, WcfWorkstationName);
				ActionTaskManager.SendNewAction(completeTaskTriggerData.TaskUID, networks, actionType, ActionTypeStep.End);

				var newNetworkList = new List<Network>();
				foreach (var network in networks)
				{
					// Each network is read again after the freeze, so its status reset to None is
					// applied to the current stored row; networks deleted in the meantime are
					// skipped.
					var net = Repository.Query(p => p.UID == network.UID).FirstOrDefault();
					if (net != null)
					{
						net.UpdateStatus = (byte)UpdateStatusType.None;
						newNetworkList.Add(net);
					}

				}
				if (newNetworkList.Any())
				{
					Repository.UpdateAll(newNetworkList);
					ControllerWebServiceHelper.UpdateNetworkDetails(newNetworkList.Select(p => p.UID));

				}
			}
			catch (Exception e)
			{
				_logger.Warn(e);
			}
			// This is outside the try block, so the task subscription is released even when
			// handling fails.
			_disposables.Release(completeTaskTriggerData.TaskUID);
		}

		/// <summary>
		/// The checks run in order. A change to TimeoutPolling, TimeoutDelay, WaitingDelay or
		/// NetworkAgentUID counts as deep at once, and an agent change also sets WasOtherSplit.
		/// Failing that, a switch between COM and TCP sets WasOtherType. Failing that, a changed
		/// serial number, or a changed IP address or port, counts as deep. Networks with no stored
		/// version are logged and skipped.
		/// </summary>
		private IEnumerable<Network> GetDeepChangedNetworks(IEnumerable<Network> networks, IEnumerable<Network> oldNetworks)
		{
			var deepChangedNetworks = new List<Network>();
			foreach (var network in networks)
			{
				var currentNetwork = oldNetworks.FirstOrDefault(p => p.UID == network.UID);
				if (currentNetwork == null)
				{
					_logger.WarnFormat("The network {0} has been deleted", network.Name);
					continue;
				}

				if (currentNetwork.TimeoutPolling != network.TimeoutPolling 
					|| currentNetwork.TimeoutDelay != network.TimeoutDelay
					|| currentNetwork.WaitingDelay != network.WaitingDelay
					|| currentNetwork.NetworkAgentUID != network.NetworkAgentUID)
				{
					deepChangedNetworks.Add(network);
					if (currentNetwork.NetworkAgentUID != network.NetworkAgentUID)
					{
						network.WasOtherSplit = true;
					}
					continue;
				}

				//patch for the correct type
				if (currentNetwork.Type == (byte)NetworkType.Com)
				{
					if (network is TCPNetwork)
					{
						network.WasOtherType = true;
						deepChangedNetworks.Add(network);
						continue;
					}

					var comOld = currentNetwork as ComNetwork;
					var comNew = network as ComNetwork;
					if (comOld.SerialNumber != comNew.SerialNumber)
					{
						deepChangedNetworks.Add(network);
						continue;
					}
				}
				else
				{
					if (network is ComNetwork)
					{
						network.WasOtherType = true;
						deepChangedNetworks.Add(network);
						continue;
					}

					var tcpOld = currentNetwork as TCPNetwork;
					var tcpNew = network as TCPNetwork;
					if (tcpOld.IPAdress != tcpNew.IPAdress || tcpOld.Port != tcpNew.Port)
					{
						deepChangedNetworks.Add(network);
						continue;
					}
				}
			}
			return deepChangedNetworks;
		}

		/// <summary>
		/// Creates a network job and sends it to the network monitor
		/// </summary>
		/// <param name="taskUID"></param>
		/// <param name="entitiesToSend"></param>
		/// <param name="isUpdate"></param>
		/// <param name="fromSetup"></param>
        private void GenerateNetworkJob(Guid taskUID, IEnumerable<Network> entitiesToSend, bool isUpdate, bool fromSetup)
        {
	        _logger.Info("Entering GenerateNetworkJob");
			bool sendNetworkUIDsOnly = false;

            if (isUpdate)
            {
				// An update job first saves the networks, freezes them with a change-pending
				// status, shows a progress message, and sends only the network UIDs to the
				// monitor.
				Repository.UpdateAll(entitiesToSend.ToList());
				UpdateEntityManager.PrepareEntitiesAndUpdateGui(taskUID, entitiesToSend, UpdateStatusType.IsFrozen | UpdateStatusType.ChangeStatusPending, WcfWorkstationName, true);
				var message = entitiesToSend.Count() == 1
					? new TranslatableData("IntializingControllersFor_0_", entitiesToSend.First().Name)
					: new TranslatableData("InitializingControllersFor_0_Networks", entitiesToSend.Count().ToString());

	            ActionTaskManager.SendMessageTask(taskUID, message, SystemTaskProgressType.WaitAndReconnect | SystemTaskProgressType.PreLoading);
	            sendNetworkUIDsOnly = true;
            }

	        Guid jobUID = Guid.NewGuid();

	        JobResultRegistrator<CompleteTaskTriggerData, CompleteTaskTrigger>.AddTaskJob(taskUID, jobUID, string.Empty, new ChannelInfo { UserName = WcfUserName, UserUID = WcfUserUID, WorkstationName = WcfWorkstationName });
	        // The completion subscription is keyed by the task UID and the result subscription by
	        // the job UID. Both are stored in _disposables and released by CompleteNetworkTask and
	        // ListenToEndOfJob.
	        var subscription1 = _completeTaskTrigger.Where(p => (p.Data as CompleteTaskTriggerData).TaskUID == taskUID).Subscribe(d => CompleteNetworkTask(d.Data as CompleteTaskTriggerData));
	        _disposables.Add(taskUID, subscription1);

			var subscription2 = _resultTrigger.Where(p => (p.Data as JobResult).JobUID == jobUID).Subscribe(z => ListenToEndOfJob(z.Data as JobResult));
			_disposables.Add(jobUID, subscription2);

	        // Every job starts as not finished; setup polling waits until this entry turns true.
	        var success = _networkJobDictionnary.TryAdd(jobUID, new Tuple<DateTime, bool>(DateTime.Now, false));
	        if (!success)
	        {
		        _logger.Error("Unable to add data to _networkJobDictionnary ");
	        }

			NetworksJob networkJob = new NetworksJob
            {
                JobUID = jobUID,
                Networks = entitiesToSend.ToArray(),
                InitializeControllers = true,
                IsAnUpdateJob = isUpdate,
                ClearControllerFirst = true,
				UseNetworkUIDsOnly = sendNetworkUIDsOnly,
				NetworksWithControllers = fromSetup
			};

	        // Jobs from setup keep their existing controllers: no initialization and no clearing
	        // first.
	        if (fromSetup)
	        {
		        networkJob.InitializeControllers = false;
		        networkJob.ClearControllerFirst = false;
	        }

            SendNetworkJobToNM(networkJob, taskUID);
        }

        /// <summary>
        /// Runs one query per UID and skips UIDs that match no stored network.
        /// </summary>
        private IEnumerable<Network> GetNetworksByUid(IEnumerable<Guid> networksUids)
        {
            var networks = new List<Network>();

            foreach (Guid networkUid in networksUids)
            {
                var nm = Repository.Query(n => n.UID == networkUid).FirstOrDefault();
                if (nm != null)
                {
                    networks.Add(nm);
                }
            }

            return networks;
        }

		/// <summary>
		/// Freeze the network
		/// </summary>
		/// <param name="networks">list of networks to freeze</param>
		/// <param name="status">freeze status</param>
		private IEnumerable<Network> GetNetworksToFreeze(IEnumerable<Network> networks, UpdateStatusType status)
		{
			var networksToFreeze = new List<Network>();
			foreach (var network in networks)
			{
				// The clone is taken before the status is set, so the returned clones keep their
				// previous status, while the objects passed in get the new one.
				var toClone = (Network)network.Clone();
				network.UpdateStatus = (byte)status;
				networksToFreeze.Add(toClone);
			}
			return networksToFreeze;
		}

        /// <summary>
        /// Ignores results whose job UID is not tracked. For a NetworkJobResult, it loads the
        /// networks named in NetworksStatus, freezes them with the update or creation status, and
        /// adds to the completed count. The deferred network check and the controller refresh are
        /// in the finally block, so they run even if the freeze throws. Any tracked result, even
        /// one of another kind, marks the job finished and releases its subscription.
        /// </summary>
        private void ListenToEndOfJob(JobResult jobResult)
		{
			Contract.Assert(jobResult != null);
	        var jobUID = jobResult.JobUID;
	        Tuple<DateTime, bool> value;
			bool success = _networkJobDictionnary.TryGetValue(jobUID, out value);
			if (!success)
			{
				_logger.WarnFormat("Illegal JobResult UID in ListenToEndOfJob [{0}]", jobResult.JobUID);
				return;
			}
            var netJobResult = jobResult as NetworkJobResult;
            if (netJobResult == null)
            {
                _logger.Error("Illegal Network Job Result");
            }
            else
            {
                List<Guid> networkUIDs = new List<Guid>();
                _logger.Info("-----Entering ListenToEndOfJob");
			    networkUIDs = netJobResult.NetworksStatus.Keys.ToList();

				var networks = Repository.Query(p => networkUIDs.Contains(p.UID)).ToList();

                var status = netJobResult.IsAnUpdateJob ? UpdateStatusType.IsFrozen | UpdateStatusType.ChangeStatusPending : UpdateStatusType.IsFrozen | UpdateStatusType.BeingAdded;

                try
                {
                    ControllerWebServiceHelper.FreezeEntireNetworks(networks, false, status);
                    _networksCompleted += networkUIDs.Count();
                }
                catch (Exception ex)
                {
                    _logger.Error(ex);// do not lock the component
                }
                finally
                {
                    var galaxyMonitor = NetworkProxy;
                    galaxyMonitor.DeferCheckNetwork(networkUIDs);
                    RalnonoServiceLocator.ReleaseProxy(galaxyMonitor);
                    RefreshControllersFromNetworks(networkUIDs);
                }

            }
			_logger.InfoFormat("--- Getting End of Network Job for {0}", value.Item1);

			var newTuple = new Tuple<DateTime, bool>(value.Item1, true);
			// The tuple is replaced, not changed in place; the registration time is kept and the
			// finished flag becomes true.
			_networkJobDictionnary[jobUID] = newTuple;
			_disposables.Release(jobUID);
        }

        /// <summary>
        /// Used when no monitor takes the job. It reports the action as failed, resets the status
        /// of the networks (through clones) and of their controllers to None, and updates clients.
        /// The finally block still counts the networks, marks the job finished and releases the
        /// task subscription, so setup polling is not left waiting. It returns 0.
        /// </summary>
        private int ManageNoNm(Guid taskUID, IEnumerable<IEntityWithName> entities, Guid jobUID, ActionTaskType actionTaskType)
        {
	        _logger.WarnFormat("--- ENTERING NO NM FOR NETWORKS {0} ---------------", entities.Count());

			var networks = entities.Cast<Network>().ToList();
            var networkUIDs = networks.Select(p => p.UID).ToList();

			ActionTaskManager.SendNewAction(taskUID, networks, actionTaskType, ActionTypeStep.End, SystemTaskProgressType.ActionRunningFailure);
            try
            {
                var clonedNetworks = new List<Network>();
                // Clones are saved and sent, so the entity objects passed in keep their status.
                networks.ForEach(p => clonedNetworks.Add(Cloner.Clone(p)));
				clonedNetworks.ForEach(p => p.UpdateStatus = (byte)UpdateStatusType.None);
				Repository.UpdateAll(clonedNetworks);
				SendClientCacheUpdate(clonedNetworks, RefreshElementType.ServerChanges);

				using (var repository = _repositoryFactory.CreateControllerRepository())
                {
                    var controllers = repository.Query(p => networkUIDs.Contains(p.NetworkUID)).ToList();
					controllers.ForEach(p => p.UpdateStatus = (byte)UpdateStatusType.None);
                    repository.UpdateAll(controllers);
					SendClientCacheUpdate(controllers, RefreshElementType.ServerChanges);
				}

            }
            catch (Exception ex)
            {
                _logger.Error("CRASH IN ManageNoNm", ex);
            }
            finally
            {
                _networksCompleted += networks.Count();
	            var success = _networkJobDictionnary.TryGetValue(jobUID, out Tuple<DateTime, bool> value);
				if (!success)
				{
					_logger.WarnFormat("Illegal JobResult UID in ManageNoNm [{0}]", jobUID);
				}
				else
				{
					var newTuple = new Tuple<DateTime, bool>(value.Item1, true);
					_networkJobDictionnary[jobUID] = newTuple;
				}
				_disposables.Release(taskUID);
			}
            return 0;
        }

        /// <summary>
        /// Takes NextNetworks from the first result, releases the task's subscription, refreshes
        /// the controllers of those networks, and starts an update job under the same task UID.
        /// </summary>
        private void ListenToEndOfNetworkClearJob(CompleteServiceOperationTriggerData triggerData)
        {
            _logger.Info("Entering ListenToEndOfNetworkClearJob");
            if (triggerData == null)
            {
                _logger.Error("ListenToEndOfClearJob: CompleteServiceOperationTriggerData was NULL");
            }
			var uid = triggerData.TaskUID;
			if (!triggerData.Results.Any())
			{
				_logger.Error("ListenToEndOfClearJob: NO JobResults inside Trigger DAta");
			}
			var jobResult = triggerData.Results.First();
			if (!(jobResult is NetworkJobResult))
			{
				_logger.Error("Illegal Job Result");
			}
			var netJobResult = jobResult as NetworkJobResult;
            
	        var networksToCreate = netJobResult.NextNetworks.ToList();
            _disposables.Release(uid);

            RefreshControllersFromNetworks(networksToCreate.Select(p => p.UID).ToList());

			GenerateNetworkJob(uid, networksToCreate, true, false);
		}

		/// <summary>
		/// Ask the controllers to refresh their state (connection)
		/// </summary>
		/// <param name="uids"></param>
		private void RefreshControllersFromNetworks(IEnumerable<Guid> uids)
        {
            _logger.Debug("ENTER RefreshControllersFromNetworks");
            List<Controller> controllers = new List<Controller>();
            using (var controllerRepository = _repositoryFactory.CreateControllerRepository())
            {
                // Runs one controller query per network UID and merges the results before a single
                // connectivity refresh.
                foreach (Guid uid in uids)
                {
                    var networkControllers = controllerRepository.Query(p => p.NetworkUID == uid).ToList();
                    controllers.AddRange(networkControllers);

                }
            }

            if (controllers.Any())
            { 
                ControllerWebServiceHelper.RefreshControllerConnectivity(controllers.Select(p => p.UID));
            }

		}

		/// <summary>
		/// Resets the completed count, stops the polling timer, sends a client update for the first
		/// site found and, if there is one, for the first network. After 100 ms it fires the
		/// setup-creation trigger.
		/// </summary>
		private void ReleaseClientForSetup()
	    {
			_logger.Info("All the Network Jobs completed - releasing Client");
			_networksCompleted = 0;
			if (_timeTriggerSubscription != null)
			{
				_timeTriggerSubscription.Dispose();
			}

			Site rootSite;
			using(var repoSites = _repositoryFactory.CreateSiteRepository())
		    {
				rootSite =  repoSites.Query(p => true).FirstOrDefault();
				if (rootSite != null)
				{
					SendClientCacheUpdate(new List<Site> {rootSite}, RefreshElementType.ServerChanges);
				}
		    }

		    if (rootSite != null)
		    {
				var network = Repository.Query(p => true).FirstOrDefault();
				if (network != null)
				{
					SendClientCacheUpdate(new List<Network> {network}, RefreshElementType.ServerChanges);
				}
		    }

			Thread.Sleep(100);
			_setupCreationTrigger.Fire(new TriggerData());
	    }

	    private IEnumerable<Network> RetrieveNetworksFromTaskTriggerData(CompleteTaskTriggerData completeTaskTriggerData)
	    {
			// A UID listed by several results is loaded once.
			List<Guid> list = completeTaskTriggerData.Results.SelectMany(p => p.JobEntries).Distinct().ToList();
			var networks = Repository.Query(p => list.Contains(p.UID)).ToList();
		    return networks;
	    }

		/// <summary>
		/// Works on a background task. TCP networks with an empty IP address are dropped from the
		/// job list. With old networks given, one TransferNetworkJob per network is sent under a
		/// shared job UID. The type is TransferControllersOnly, with no controller deactivation,
		/// when the first old and first new networks have the same address; TransferNetwork when
		/// any network changed agent; and UpdateNetworks otherwise. Without old networks,
		/// GenerateNetworkJob is called. The filtered list feeds only the GenerateNetworkJob
		/// branch; the transfer branch uses entities.
		/// </summary>
		private void SendUpdateToNM(Guid taskUID, IEnumerable<Network> entities, bool fromSetup = false, IEnumerable<Network> oldnetworks = null, bool clearControllersOnDeepChange = false, bool changeNetworkType = false)
	    {
			Task.Run(() =>
		    {
			    // A copy is filtered so that removing items does not disturb the loop over
			    // entities.
			    var networks = new List<Network>(entities);
			    foreach (var network in entities)
			    {
					//If a field is empty we assume it's unchanged, this is true for IP adress and Addess Name (can't be modified for LAN networks in the GUI)
				    if (network is TCPNetwork)
				    {
						if (string.IsNullOrEmpty((network as TCPNetwork).IPAdress))
						{
							networks.Remove(network);
						}
					}
			    }
				if (oldnetworks != null)
			    {
				    var jobUID = Guid.NewGuid();
				    var distributeUID = Guid.NewGuid();
					ActionTaskType type = ActionTaskType.UpdateNetworks;
				    var deactivateControllers = true;
					if (oldnetworks.First().IsSameAddress(entities.First()))
					{
						type = ActionTaskType.TransferControllersOnly;
						deactivateControllers = false;
					}
					type = entities.Any(p => p.WasOtherSplit) ? ActionTaskType.TransferNetwork : type;

				    StartTaskForEntitiesWithTask(taskUID, jobUID, type, entities);
				    var dependOn = Guid.Empty;
			        foreach (var entity in entities)
			        {
				        var transeferNetworkJob = new TransferNetworkJob
				        {
					        JobUID = jobUID,
							DependOn = dependOn,
					        NewNetwork = entity,
					        ClearControllers = clearControllersOnDeepChange,
					        ChangeNetworkType = changeNetworkType,
					        DeactivateControllers = deactivateControllers
				        };
						WebServiceHelper.ProcessJob(distributeUID, transeferNetworkJob, entities, type);
			        }
			    }
			    else
			    {
					GenerateNetworkJob(taskUID, networks, false, fromSetup);
			    }
			});
	    }

		/// <summary>
		/// Sets each network's Baudrate to its site's Baudrate and returns the networks whose value
		/// changed. Networks without a SiteUID are left alone. The dictionary indexer throws if a
		/// network's site is not found in the query result.
		/// </summary>
		private IEnumerable<Network> UpdateBaudrateAsSite(IEnumerable<Network> networks)
		{
			var networksWithSites = networks.Where(p => p.SiteUID != null).ToList();
			var siteUIDs = networksWithSites.Select(p => p.SiteUID).Distinct().ToList();
			var correctedNetworks = new List<Network>();

			var siteBaudRates = new Dictionary<Guid, Baudrate>();

			List<Site> sites;
			using (var repository = _repositoryFactory.CreateSiteRepository())
			{
				sites = repository.Query(p => siteUIDs.Contains(p.UID)).ToList();
			}
			foreach (var site in sites)
			{
				siteBaudRates[site.UID] = (Baudrate)site.Baudrate;
			}
			foreach (var network in networksWithSites)
			{
				var siteUID = network.SiteUID ?? Guid.Empty;
				if (network.Baudrate == (int)siteBaudRates[siteUID]) continue;
				network.Baudrate = (int)siteBaudRates[siteUID];
				correctedNetworks.Add(network);
			}

			return correctedNetworks;
		}
		#endregion

    }
}
