/*
 * Serves controller records to callers and checks whether controllers may be added or initialized,
 * reading them through the Repository property and repositories made by _repositoryFactory.
 * Activation and script download look up controllers by UID through ControllerWebServiceHelper and
 * then hand the work to overloads that take a controller list. CheckConnection runs in the
 * background and keeps asking the "NM" network-monitor proxy to connect until a call completes
 * without throwing. The static _exceptionCounter is shared by every instance and every background
 * retry, so its count of consecutive failures spans the whole process. Proxies come from the
 * service locator on each property read and are released once used.
 */
using RALNONO.Common.Aspects;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.CustomTypes.Components;
using RALNONO.Common.CustomTypes.Structs;
using RALNONO.Common.Data.Dao.Extensions;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Entities;
using RALNONO.Common.Entities.DTO.FileSync;
using RALNONO.Common.Helpers;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Aspects.CommonAspects;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity;
using System.Linq;
using System.ServiceModel.Activation;
using System.Threading;
using System.Threading.Tasks;
using System.Transactions;
using Newtonsoft.Json;
using RALNONO.Common.Collective.Helper;
using WcfHelper.Common;
using RALNONO.NetworksAgent.API.Configuration;
using RALNONO.NetworksAgent.API.Monitor;
using RALNONO.NetworksAgent.Common.CustomTypes.Components;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.CustomTypes.Structs.EventArgs;
using System.Collections;
using System.Security.Cryptography;
using RALNONO.Aspects;
using Exception = System.Exception;

namespace RALNONO.Common.Data.Services.Services
{
	[Export(typeof(IControllerWebService))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public partial class ControllerWebService : BaseWebService<Controller>, IControllerWebService, RALNONO.Common.Interfaces.INamesCheckable
	{
		#region Parameters

		/// <summary>
		/// Counts consecutive failed CheckConnection attempts across all instances; it limits how
		/// often failures are logged, and a successful attempt sets it back to zero.
		/// </summary>
		private static int _exceptionCounter;

		private readonly RxTriggers.SignalR.Common.Triggers.ITrigger _resultTrigger;

		private RxTriggers.SignalR.Common.Triggers.ITrigger _controllerStatusTrigger;

		/// <summary>
		/// Each read asks the locator for a proxy under the key "NM", so a caller should read it
		/// once, keep the instance and release it, as CheckConnection does.
		/// </summary>
		protected INetworkMonitor NetworkProxy => WcfHelper.Common.RalnonoServiceLocator.GetProxy<INetworkMonitor>("NM");

		/// <summary>
		/// Most queries in this class go through this repository, so it must be set before those
		/// methods are called.
		/// </summary>
		protected IControllersRepository Repository
		{
			get;
			set;
		}

		/// <summary>
		/// Uses the same "NM" locator key as NetworkProxy but asks for a different contract, so
		/// release it the same way after use.
		/// </summary>
		protected IControllerSyncOperation SyncProxy => WcfHelper.Common.RalnonoServiceLocator.GetProxy<IControllerSyncOperation>("NM");

		#endregion

		#region IBaseWebService override


		/// <summary>
		/// Passes every argument, including the optional callback, unchanged to the base
		/// implementation.
		/// </summary>
		public override bool StartTaskForEntitiesAndSendJobs(IEnumerable<Job> jobs, ActionTaskType type,
			IEnumerable<Controller> controllers, string param1 = "",
			Func<Guid, IEnumerable<IEntityWithName>, ActionTaskType, int> callbackFunctionIfNoNM = null)
		{
			return base.StartTaskForEntitiesAndSendJobs(jobs, type, controllers, param1, callbackFunctionIfNoNM);
		}

		#endregion

		#region IControllerWebService

		public void ReloadNetworks()
		{
		}

		public List<ItemId> GetAllGalaxyItemIDs()
		{
			// Type is stored as an int, so each enum value is cast before comparing; only these
			// seven controller types count as galaxy panels.
			var galaxies = Repository.Query(p => p.Type == (int)ControllerType.AgilityPlus ||
			                                     p.Type == (int)ControllerType.AgilityPortal ||
			                                     p.Type == (int)ControllerType.IPDCX ||
			                                     p.Type == (int)ControllerType.VP2100 ||
			                                     p.Type == (int)ControllerType.VP4500 ||
			                                     p.Type == (int)ControllerType.P900 ||
			                                     p.Type == (int)ControllerType.S300);

			// Each matching controller becomes an ItemId built from its name and UID.
			var galaxyItems = galaxies.Select(c => new ItemId(c.Name, c.UID)).ToList();

			return galaxyItems;
		}

		/// <summary>
		/// Gets a list of the available group numbers for the galaxy controllers in this network.
		/// </summary>
		/// <param name="galaxyUID">UID of the control panel to get the available group numbers.</param>
		/// <param name="groupNumber">The group number of the control panel being modified. If null, this is a new control panel.</param>
		/// <returns>A list of the available group numbers.</returns>
		public List<int> GetAvailableGroupNumbers(Guid galaxyUID, int? groupNumber)
		{
			// First throws if no controller has this UID, and the dictionary lookup throws if the
			// controller type has no capacity entry.
			var galaxyType    = Repository.Query(p => p.UID == galaxyUID).First().ControllerType;
			var groupCapacity = Controller.GalaxyAzDictionary[galaxyType];

			// So we start out by making a list of all the group numbers that are possible.
			var availableGroupNumbers = new List<int>(Enumerable.Range(1, groupCapacity));

			// Then we subtract the group numbers that are used by the control panels.
			IEnumerable<int> usedGroupNumbers;
			// Example: capacity 4 and zones using 2 and 3 leave {1,4}; with groupNumber 3 it
			// becomes {1,4,3} and then {1,3,4} after sorting. ToList runs inside the using block
			// because Except is lazy and must be evaluated before the repository is disposed.
			using (var repo = _repositoryFactory.CreateAlarmZoneRepository())
			{
				// Every galaxy alarm zone of this panel is expected to have a group number; a null
				// GalaxyGroupNum makes Value throw.
				usedGroupNumbers = (from p in repo.Query(p => p.IsGalaxy && p.GalaxyControllerUID == galaxyUID)
				                    select p.GalaxyGroupNum.Value);
				availableGroupNumbers = availableGroupNumbers.Except(usedGroupNumbers).ToList();
			}

			// We keep track of the current group number of the control panel we're changing, so we can add that back at the end.
			if (groupNumber.HasValue)
			{
				availableGroupNumbers.Add(groupNumber.Value);
			}

			// Order the available group numbers, so they are in a logical order in the UI.
			availableGroupNumbers = availableGroupNumbers.OrderBy(p => p).ToList();

			return availableGroupNumbers;
		}

		public List<ThinController> GetThinControllersForUIDs(IEnumerable<Guid> UIDs)
		{
			// UIDs.Contains becomes part of the repository query, and each matching controller is
			// wrapped in a ThinController.
			var result = Repository.Query(p => UIDs.Contains(p.UID))
				.Select(c => new ThinController(c)).ToList();
			return result;
		}


		public ServiceResponse ActivateComponents(List<SerializableTypeId> components, bool initialize, bool getPastEvents)
		{
			// Turns the components into controller UIDs, then follows the same activation path as
			// ActivateControllers with a Guid array.
			var controllersIds = GetControllersIds(components);
			var controllers    = ControllerWebServiceHelper.GetControllerFromUIDs(controllersIds);
			var result         = ActivateControllers(controllers, initialize, getPastEvents);
			return result;
		}


		public ServiceResponse DownloadScriptToControllers(IEnumerable<Guid> controllerUIDs, string script)
		{
			var response = new ServiceResponse();
			var controllers = ControllerWebServiceHelper.GetControllerFromUIDs(controllerUIDs).ToList();

			// The caption and the controller count go into the response before the overload that
			// does the download fills it further.
			WebServiceHelper.PrepareServiceResponse(response, controllers, "Downloading script", "~~~Downloading script for {0} controllers");

			return DownloadScriptToControllers(response, controllers, script);
		}

		public ServiceResponse ActivateControllers(Guid[] controllerUIDs, bool initialize, bool getPastEvents)
		{
			var controllers = ControllerWebServiceHelper.GetControllerFromUIDs(controllerUIDs);

			var result = ActivateControllers(controllers, initialize, getPastEvents);
			return result;
		}

		public void ActivateNeverActivated()
		{
			// Only controllers that have never been activated are picked, and they are grouped by
			// network below.
			var controllers = Repository.Query(c => c.Status == (int)ControllerStatus.NeverActivated).ToList();

			if (controllers.Any())
			{
				var networkUids = controllers.Select(p => p.NetworkUID).Distinct().ToList();

				// One activation call is made per distinct network, and the calls for different
				// networks run in parallel.
				Parallel.ForEach(networkUids, networkUID =>
				{
					var uids = controllers.Where(p => p.NetworkUID == networkUID)
						.Select(c => c.UID).ToArray();

					ActivateControllersFromOneNetwork(uids, true, false, false);
				});
			}
		}

		/// <summary>
		/// Keeps only controllers whose UpdateStatus is None; CanMakeInitialize treats these as the
		/// ones that can be initialized now.
		/// </summary>
		public IEnumerable<Controller> AreControllersUnderOperations(IEnumerable<Controller> controllers)
		{
			var controllersUnderOperations = new List<Controller>();

			foreach (var c in controllers)
				if (c.UpdateStatus == ControllerUpdateStatus.None)
					controllersUnderOperations.Add(c);

			return controllersUnderOperations;
		}

		/// <summary>
		/// Runs the checks in order: the network exists, a galaxy network has no controller yet,
		/// the network holds fewer than 32 controllers, and none of its controllers is being
		/// deleted. The first check that fails adds one error and returns; if all pass, no error is
		/// added.
		/// </summary>
		public ServiceResponse CanAddNewElement(Guid parentUID, ServiceResponse response)
		{
			WebServiceHelper.PrepareStandardServiceResponse(response, "AddNewController");
			Network network;
			List<Controller>        controllers;
			using (var networkRepo = _repositoryFactory.CreateNetworkRepository())
			{
				network = networkRepo.Query(p => p.UID == parentUID).FirstOrDefault();
			}

			if (network == null)
			{
				response.ErrorMessages.Add(new ErrorData
				{
					SenderType = AssemblyNameHelper.Network,
					SenderUid  = parentUID,
					Message    = "UnknownNetworkConnected"
				});
				return response;
			}
			if (network.IsGalaxy)
			{
				var isGalaxyNetworkHasControllers = Repository.Query(p => p.NetworkUID == network.UID).Any();

				if (isGalaxyNetworkHasControllers)
				{
					response.ErrorMessages.Add(new ErrorData
					{
						SenderType   = AssemblyNameHelper.Network,
						SenderUid    = parentUID,
						ErrorParams  = new[] { network.Name },
						Message      = "_0_HasAlreadyAController_GalaxyNetworksDoNotSupportMoreThanOne"
					});
					return response;
				}
			}

			controllers = Repository.Query(i => i.NetworkUID == parentUID).ToList();

			// Example: a network that already holds 32 controllers gets the capacity error, even
			// if one of them is being deleted, because this check runs first.
			if (controllers.Count >= 32)
			{
				response.ErrorMessages.Add(new ErrorData
				{
					SenderType   = AssemblyNameHelper.Network,
					SenderUid    = parentUID,
					ErrorParams  = new[] { network.Name },
					Message      = "TheMaximumControllerCapacityHasBeenReachedForTheNetwork_0_"
				});
				return response;
			}
			else
			{
				// Only a controller marked for deletion blocks the add; other update states do
				// not.
				var updatingController = controllers
					.FirstOrDefault(c => c.UpdateStatus == ControllerUpdateStatus.Delete);
                
				if (updatingController != null)
				{
					response.ErrorMessages.Add(new ErrorData
					{
						SenderType      = AssemblyNameHelper.Network,
						SenderUid       = parentUID,
						ErrorParams     = new []{network.Name, updatingController.Name},
						Message         = "NoNewControllerCanBeAddedTo_0_While_11_IsStillDeleting"
					});
					return response;
				}
               
				return response;
			}
		}
		
		/// <summary>
		/// Returns the UIDs of the requested controllers that can be initialized now. While a
		/// badge-group or access-group operation runs, it returns an empty list, and these branches
		/// need a non-empty input because First throws on an empty one. UIDs that match no
		/// controller are left out of both lists.
		/// </summary>
		public IEnumerable<Guid> CanMakeInitialize(IEnumerable<Guid> controllersUIDs, ref ServiceResponse response)
		{
			var controllers = Repository.Query(p => controllersUIDs.Contains(p.UID)).ToList();

			var systemService         = MefServiceLocator.GetInstance<ISystemWebService>();
			var systemOperationStatus = systemService.IsSystemOperationRunning();
			
			if (systemOperationStatus.HasFlag(WaitingOperationType.BadgeGroupOperation))
			{
				// The two branches give CaptionFormatString different strings for one UID and for
				// several.
				response.CaptionFormatString = controllersUIDs.Count() > 1? "InitializeController" : " InitializeController";
				response.ErrorMessages.Add(new ErrorData
				{
					SenderType = AssemblyNameHelper.Controller,
					SenderUid = controllersUIDs.First(),
					ErrorParams = new[] { string.Empty },
					Message = "InitializingControllersIsNotAllowedDuringBadgeGroupOperationSeeBadgeScreen"
				});
				return new List<Guid>();
			}

			if (systemOperationStatus.HasFlag(WaitingOperationType.AccessGroupOperation))
			{
				response.CaptionFormatString = "InitializeController";
				response.ErrorMessages.Add(new ErrorData
				{
					SenderType = AssemblyNameHelper.Controller,
					SenderUid = controllersUIDs.First(),
					ErrorParams = new[] { string.Empty },
					Message = "YouMayNotInitializeAControllerWhileAnAccessGroupOrMultipleAccessGroupOperationIsInProgress"
				});
				return new List<Guid>();
			}

			var stopingControllers = AreControllersUnderOperations(controllers).ToList();

			// Controllers with any update status other than None are reported through a single
			// summary error instead of being returned.
			var waitingControllers = controllers.Except(stopingControllers).ToList();

			if (waitingControllers.Any())
			{
				var con    = waitingControllers.First();
				var params_ = new string[] { };
				var caption = "InitializingController";
				var msg    = "TheController_0_CannotBeInitalizedRightNow";
				var ctrl   = con.Name;

				// Example: 3 UIDs requested and 2 of them waiting gives the message
				// "_0_ControllersCannotBeInitalizedRightNow" with the parameter "2", and the
				// caption "Initializing_0_Controllers" with the parameter "3".
				if (waitingControllers.Count() > 1)
				{
					msg    = "_0_ControllersCannotBeInitalizedRightNow";
					ctrl   = waitingControllers.Count().ToString();
				}

				if (controllersUIDs.Count() > 1)
				{
					params_ = new[] { controllersUIDs.Count().ToString() };
					caption = "Initializing_0_Controllers";
				}

				response.CaptionFormatString = caption;
				response.CaptionParameters   = params_;

				response.ErrorMessages.Add(new ErrorData
				{
					SenderType  = AssemblyNameHelper.Network,
					SenderUid   = con.UID,
					ErrorParams = new[] { ctrl },
					Message     = msg
				});
			}

			// Callers get a lazy projection over a list that is already in memory, so iterating it
			// again is cheap.
			return stopingControllers.Select(p => p.UID);
		}

		/// <summary>
		/// Returns true only when no asset visible to the current user is an Active or
		/// NeverActivated controller marked as disconnected. An asset is visible when its owner
		/// site is one of the user's sites and either its site is one of the user's sites or it is
		/// shared.
		/// </summary>
		public bool CheckAllConnectionInDatabase()
		{
			var siteUIDs = UserHelper.GetSiteUIDsForUserUid(CurrentUserUid);
			using (var context = new RALNONODataEntities())
			{
				var connectionStatus = context.View_SiteAssets_OwnedByAndShareds.Any(p =>
				                                                                     	siteUIDs.Contains(p.AssetOwnerSiteUID) &&
				                                                                     	(siteUIDs.Contains(p.SiteUID) ||
				                                                                     	 p.IsShared) &&
				                                                                     	(p.ControllerStatus == (int)ControllerStatus.Active ||
				                                                                     	 p.ControllerStatus == (int)ControllerStatus.NeverActivated) &&
				                                                                     	!p.IsControllerConnected.Value);

				return !connectionStatus;
			}
		}

		/// <summary>
		/// Check hardware of the Controllers and try to create a connection if not exist(as background task)
		/// work only in fact. Not db
		/// </summary>
		public void CheckConnection(params Guid[] controllerUIDs)
		{
			// With no UIDs the method returns at once and starts no background task.
			if (!controllerUIDs.Any())
			{
				return;
			}

			// The caller does not wait for this task. It retries with no limit until a call
			// completes without throwing; only the logging is limited.
			Task.Run(() =>
			         {
			         	bool isDone = false;
			         	while (!isDone)
			         	{
			         		try
			         		{
			         			var networkProxy = NetworkProxy;
			         			try
			         			{
			         				networkProxy.TryToConnectAsync(controllerUIDs);
			         			}
			         			finally
			         			{
			         				RalnonoServiceLocator.ReleaseProxy(networkProxy);
			         			}
			         			// A successful call ends the loop; the proxy is released whether
			         			// the call succeeds or throws.
			         			isDone           = true;
			         			//the network connection is created, reset the error counter
			         			_exceptionCounter = 0;
			         		}
			         		catch (Exception ex)
			         		{
			         			// Failures are logged as warnings while the counter is at most
			         			// 100, one error is logged when it reaches 100, and later failures
			         			// are not logged until a success resets it.
			         			if (_exceptionCounter <= 100)
			         			{
			         				_logger.Warn(
			         					string.Format(
			         						"Error TryToConnectAsync to NM at the {0} time, Check connection to NM",
			         						_exceptionCounter),
			         					ex);
			         				_exceptionCounter++;
			         				if (_exceptionCounter == 100)
			         				{
			         					_logger.Error(
			         						"!!!!!NO MORE WARNING FOR TryToConnectAsync!!!!"
			         						);
			         				}
			         			}

			         			// Waits 30 seconds after every failed attempt, whether or not it
			         			// was logged, before trying again.
			         			Thread.Sleep(TimeSpan.FromSeconds(30));
			         		}
			         	}
			         });
		}

		#endregion
	}
}
