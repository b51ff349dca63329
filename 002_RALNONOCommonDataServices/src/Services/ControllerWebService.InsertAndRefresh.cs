/*
 * Inserts new controllers and handles liveness pings, refresh requests and the completion of
 * controller action tasks. InsertControllers validates and filters the batch and strips pending
 * site collection changes. It enforces the one-controller rule for galaxy networks, persists the
 * controllers, then notifies the network manager, client caches and status handling, bracketing
 * the work with Initialization action messages when some controllers are inactive.
 * RefreshControllers runs the network-monitor refresh in the background and counts consecutive
 * failures in the shared _exceptionCounter. SpecialCompleteTask dispatches on the finished task
 * type, then rechecks all system states.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.ServiceModel.Activation;
using System.Threading;
using System.Threading.Tasks;
using RALNONO.Common.Aspects;
using RALNONO.Common.Attributes.Validation;
using RALNONO.Common.Audit;
using RALNONO.Common.Collective;
using static RALNONO.Common.Collective.Constants;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes;
using RALNONO.Common.CustomTypes.Core;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.CustomTypes.Validation.Local;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Entities;
using RALNONO.Common.Entities.Base;
using RALNONO.Common.Entities.Base.Structures;
using RALNONO.Common.Helpers;
using RALNONO.Common.Interfaces.Controller;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Aspects.CommonAspects;
using RALNONO.NetworksAgent.API.Configuration;
using RALNONO.NetworksAgent.API.DTO;
using RALNONO.NetworksAgent.API.DTO.DataBase.SpecialDTO;
using RALNONO.NetworksAgent.API.Monitor;
using WcfHelper.Common;
using RalnonoServiceLocator = WcfHelper.Common.RalnonoServiceLocator;

namespace RALNONO.Common.Data.Services.Services
{
	public partial class ControllerWebService : BaseWebService<Controller>, IControllerWebService
	{
		public ServiceResponse InsertControllers(IEnumerable<Controller> controllers)
		{
			// Count() enumerates the input outside the try block, so a null sequence throws to the
			// caller instead of becoming an error entry.
			_logger.InfoFormat("FilterNotReadyEntities({0})", controllers.Count());
			var serviceResponse = new ServiceResponse();
			// The response is prepared before any check, so each early return below hands back
			// this same object.
			WebServiceHelper.PrepareServiceResponse(serviceResponse, controllers, "CreateController_0_", "Create_0_Controllers");

			try
			{
				var controllersList = controllers.ToList();
				// An empty batch returns the prepared response with nothing persisted or sent.
				if (!controllers.Any())
					return serviceResponse;

				controllersList.ForEach(i => i.PrepareObject());

				// Any invalid name rejects the whole batch; CheckControllerNames below instead
				// yields the list that the rest of the method works on.
				if (IsAnyNameNotValid(controllersList, serviceResponse))
					return serviceResponse;

				var okControllers = CheckControllerNames(controllersList, serviceResponse).ToList();

				ArrangeControllerMemberNames(okControllers, false);

                // Only controllers in Ready status take their IsPooling flag from the helper's
                // site-polling setting.
                okControllers.Where(c => c.Status == (int)UpdateStatusType.Ready).ForEach(c => c.IsPooling = ControllerWebServiceHelper.IsSitePolling);

                if (okControllers.Count == 0)
					return serviceResponse;

				// Every added-to-collection record except Controllers1 is dropped from each site's
				// change tracker before insertion; the ToList copies let entries be removed while
				// iterating.
				foreach (var con in okControllers.ToList())
				{
					foreach (var site in con.Sites.ToList())
					{
						// exclude controller Controllers1 because it is a virtual field used to represent network indication
						foreach (var removeProperty in site.ChangeTracker.ObjectsAddedToCollectionProperties.Where(p => p.Key != "Controllers1").ToList())
						{
							site.ChangeTracker.ObjectsAddedToCollectionProperties.Remove(removeProperty.Key);
						}
					}
				}

				// Stops on the first refusal; the helper records its reasons in serviceResponse.
				var allowed = WebServiceHelper.CheckEntitiesIfChangesAreAllowed(okControllers, serviceResponse, false);
				if (!allowed)
					return serviceResponse;

				// Forbid a galaxy network to be create a a second controller
				if (okControllers.Count == 1)
				{
					var networkUID = okControllers.First().NetworkUID;
					if (
						Repository.Query(p => p.NetworkUID == networkUID && p.Network.IsGalaxy, Controller.NetworkName)
							.Any())
					{
						serviceResponse.Add(new ErrorData
						{
							Message = "CannotCreate_0__BecauseAGalaxyNetworkCannotHoldMoreThanController",
							ErrorParams = new[] { okControllers.First().Name },
							SenderType = AssemblyNameHelper.Controller,
							SenderUid = networkUID
						});
						return serviceResponse;
					}
				}

				foreach (var controller in okControllers)
				{
					controller.LastActivationDataTime = DateTime.Now;
					// A controller not owned by the multi-site root site, but attached to sites,
					// is moved to the root before insertion.
					if (controller.OwnerSiteUID != Guids.MultiSiteRootSiteUID && controller.Sites.Any())
					{
						MoveNetworkControllerToRoot(controller, true);
					}
				}

				// destination only decides whether action messages are sent; the messages
				// themselves carry every controller in okControllers.
				var destination = okControllers.Where(p => !p.IsActive()).ToList(); // do net mess with controllers already in the right state

				// The same actionUid links the Executing message, the network-manager update and
				// the Completed message.
				var actionUid = Guid.NewGuid();
				if (destination.Any())
				{
					ActionTaskManager.SendNewAction(actionUid, okControllers, ActionTaskType.Initialization, ActionTypeStep.Executing);
				}

				Repository.InsertAll(okControllers, false);
				var sites = okControllers.SelectMany(i => i.Sites);
				// The site broadcast runs on a background task that is not awaited, so it may
				// finish after this method returns; sites is enumerated inside that task.
				Task.Run(() => WebServiceHelper.SendUpdateToAllClients(sites, RefreshElementType.Create));
				foreach (var controller in okControllers)
				{
                    if (controller.IsGalaxy)
                    {
                        // Only galaxy controllers add their input groups to the galaxy group.
                        ControllerWebServiceHelper.AddProfilesToGalaxyGroup(controller.InputGroups);
                    }
				}

				foreach (var controller in okControllers)
				{
					// Each inserted controller is registered with the network proxy by UID.
					NetworkProxy.AddControllerToManager(controller.UID);
				}

				SendUpdateToNM(actionUid, okControllers, JobActionType.Add);
				SendClientCacheUpdate(okControllers, RefreshElementType.Create, true);
				UpdateAllStatus();
				WebServiceHelper.SendRefreshEntities(new List<Guid> { Guid.Empty }, typeof(InputGroup), RefreshElementType.Create, string.Empty, false);

				if (destination.Any())
				{
					ActionTaskManager.SendNewAction(actionUid, okControllers, ActionTaskType.Initialization, ActionTypeStep.Completed);
				}
			}
			catch (Exception ex)
			{
				// Any failure after validation is logged and reported against the first input
				// controller's UID; work done before the exception is not undone here.
				_logger.Warn("Error insert Controller", ex);
				serviceResponse.Add(new ErrorData { Message = "ErrorCreatingControllers", SenderType = AssemblyNameHelper.Controller, ErrorType = ErrorType.Error, SenderUid = controllers.First().UID });
			}

			return serviceResponse;
		}

		/// <summary>
		/// Returns true unconditionally, so any answer means the service is reachable.
		/// </summary>
		public bool Ping()
		{
			return true;
		}

		public bool PingMe()
		{
			return true;
		}

		public void RefreshAllIndications()
		{
			var systemWeb = MefServiceLocator.GetInstance<ISystemWebService>();
			systemWeb.CheckAndManageAllStates();
		}

		public void RefreshControllerConnectivity(IEnumerable<Guid> controllerUIDs)
		{
			ControllerWebServiceHelper.RefreshControllerConnectivity(controllerUIDs);
		}

		/// <summary>
		/// Returns before the refresh finishes; the continuation only tracks the outcome.
		/// </summary>
		public void RefreshControllers(bool alsoConnected, bool forceUpdateNM)
		{
			Task.Run(() => LocalRefreshControllers(alsoConnected, forceUpdateNM)).ContinueWith(
				x =>
				{
					if (x.Status == TaskStatus.Faulted)
					{
						// The counter caps logging: warnings are written for counts 0 through 100,
						// the error line once when the count reaches 100, then silence until a
						// successful run resets it to 0. A cancelled task changes nothing.
						if (_exceptionCounter <= 100)
						{
							_logger.Warn(string.Format("Failed in Connecting to NM at the {0} times", _exceptionCounter), x.Exception);
							_exceptionCounter++;

							if (_exceptionCounter == 100)
							{
								_logger.Error("!!!!!NO MORE WARNING FOR RefreshControllers!!!!");
							}
						}
					}
					else if (x.Status == TaskStatus.RanToCompletion)
					{
						_exceptionCounter = 0;
					}
				});
		}

		private void LocalRefreshControllers(bool alsoConnected, bool forceUpdateNM)
		{
			var systemWeb = MefServiceLocator.GetInstance<ISystemWebService>();
			// CheckNM runs before the refresh, and the proxy is released in finally even if the
			// refresh throws.
			systemWeb.CheckNM(forceUpdateNM);
			var networkMonitor = NetworkProxy;
			try
			{
				networkMonitor.RefreshControllers(alsoConnected);
			}
			finally
			{
				RalnonoServiceLocator.ReleaseProxy(networkMonitor);
			}
		}

		public void Register()
		{
			// Sets a static predicate, so it affects every use of the attribute: an address is a
			// duplicate when another controller (different UID) in the same network has it.
			UniqueControllerAddressAttribute.Predicate =
				t =>
					Repository.Query(
						c => c.NetworkUID == t.NetworkUID && c.UID != t.UID && c.Address == t.Address).Any();
			UniqueNameAttribute.AddRepository("ControllerNameComparer", this);
		}

		public void SendControllerRefreshToGui(IEnumerable<Controller> controllers)
		{
			_logger.InfoFormat("SendControllerRefreshToGui({0} for controllers)", controllers.Count());
			SendClientCacheUpdate(controllers.ToList(), RefreshElementType.Create);
		}

		public void SendSimulatedTransaction(Guid controllerUID, int txNumber)
		{
			Controller controller;
			// The repository is disposed before the proxy call; only the loaded controller is used
			// afterwards.
			using (var repo = _repositoryFactory.CreateControllerRepository())
			{
				controller = repo.Query(p => p.UID == controllerUID).FirstOrDefault();
			}
			if (controller == null)
			{
				// An unknown UID throws instead of returning a response.
				throw new ApplicationException("Illegal controllerUID " + controllerUID);
			}

			var ctrList = new List<Controller> { controller };
			SyncProxy.CreateSimulatedTrans(ctrList, txNumber);
		}

		[CompleteTask]
		public override void SpecialCompleteTask(ActionTaskType type, CompleteTaskTriggerData completeTaskTriggerData)
		{
			// Base handling runs before any controller-specific step.
			base.SpecialCompleteTask(type, completeTaskTriggerData);
			var controllers = RetrieveControllersFromTaskTriggerData(completeTaskTriggerData).ToList();
			_logger.InfoFormat("--Controller SpecialCompleteTask({0} {1} controllers - FIRST={2})", type, controllers.Count, controllers.FirstOrDefault()?.Name);

			if (type == ActionTaskType.Activation)
			{
				// Blocks the calling thread for 500 ms before the activate flag is restored.
				Thread.Sleep(500);
				RestoreActivateFlag(controllers);

				// Distinct owner sites: the first is the audit's primary site, the rest are joined
				// with a trailing separator. With owner sites A, B, C, additionalSites becomes
				// "B<sep>C<sep>"; with one site both strings stay null. An empty controller list
				// would make First() throw.
				var sites = controllers.Select(c => c.OwnerSiteUID).Distinct();

				string additionalSites = null;
				string additionalSitesNames = null;
				if (sites.Count() > 1)
				{
					sites.Skip(1).ForEach(s =>
					{
						additionalSites += s + MultiSite.AdditionalSitesSeparator;
						additionalSitesNames += UserHelper.GetSiteName(s) + MultiSite.AdditionalSitesSeparator;
					});
				}

				controllers
					.AuditCollectionForUser(GetControllerName, AuditOperations.Activation, WcfUserUID.ToString(), WcfUserName, sites.First(),
						UserHelper.GetSiteName(sites.First()), additionalSites, additionalSitesNames);

				_logger.InfoFormat("CompleteControllerActivation for {0} controller", controllers.Count());
				// The cache update is sent both before and after the child triggers.
				SendClientCacheUpdate(controllers, RefreshElementType.Create, true);
				ControllerWebServiceHelper.SendControllerTriggerForChildren(controllers.Select(p => p.UID).ToList());
				SendClientCacheUpdate(controllers, RefreshElementType.Create, true);
			}

			else if (type == ActionTaskType.Transfer)
			{
				ManageControllersForTransfers(completeTaskTriggerData, controllers);
			}

			else if (type == ActionTaskType.Initialization || type == ActionTaskType.ChangePool ||
					 type == ActionTaskType.RemoveFromNetwork)
			{
				// RemoveFromNetwork first processes the affected networks; all three types then
				// become ReadyAndOnline and have their hardware type checked.
				if (type == ActionTaskType.RemoveFromNetwork)
				{
					ManageUnfreezeNetworkForControllers(controllers);
				}
				ControllerWebServiceHelper.ChangeUpdateStatus(controllers, UpdateStatusType.ReadyAndOnline, true);
				DetectAndDeactivateWrongTypeControllers(controllers);
			}

			else if (type == ActionTaskType.Delete)
			{
				// The delete is completed under the user name carried by the task trigger.
				CompleteDeleteOperation(controllers.Select(p => p.UID).ToList(), completeTaskTriggerData.UserChannelInfo.UserName);
			}
			var sysWeb = MefServiceLocator.GetInstance<ISystemWebService>();
			sysWeb.CheckAndManageAllStates();
		}

		private void ManageUnfreezeNetworkForControllers(List<Controller> controllers)
		{
			var networkUIDs = controllers.Select(p => p.NetworkUID).Distinct();
			List<Network> networks;
			using (var networkRepo = _repositoryFactory.CreateNetworkRepository())
			{
				// Loads each distinct network once and passes the list to FreezeEntireNetworks
				// with false.
				networks = networkRepo.Query(p => networkUIDs.Contains(p.UID)).ToList();
			}

			ControllerWebServiceHelper.FreezeEntireNetworks(networks, false, UpdateStatusType.Frozen, string.Empty);
		}

		public void DetectAndDeactivateWrongTypeControllers(IEnumerable<Controller> controllers, string workstationName = "")
		{
			var list = new List<Controller>();
			// A given workstation name overwrites WcfWorkstationName, which then addresses the
			// wrong-type message.
			if (!string.IsNullOrEmpty(workstationName))
			{
				WcfWorkstationName = workstationName;
			}

			foreach (var controller in controllers.Where(p => !p.IsGalaxy))
			{
				// Galaxy controllers and controllers without a hardware version are never checked.
				if (string.IsNullOrEmpty(controller.HardwareVersion))
				{
					continue;
				}
				string original;
				bool isFound;
				var expected = ControllerWebServiceHelper.GetControllerTypeFromHardwareVersion(controller.HardwareVersion,
					controller.Name, out original, out isFound);

				// A type derived from the hardware version that differs from the stored
				// ControllerType marks the controller for deactivation; all mismatches are
				// deactivated in one call.
				if (expected != controller.ControllerType)
				{
					_logger.Error("Wrong Hardware version TYPE DETECTED - [" + controller.Name + "] - " + controller.HardwareVersion + " - ");
					list.Add(controller);
				}
			}

			if (list.Any())
			{
				DeactivateControllers(list.Select(p => p.UID).ToArray(), false);
				ControllerWebServiceHelper.ManageMessageForWrongTypeControllers(WcfWorkstationName, list);
			}
		}

		private void ManageControllersForTransfers(CompleteTaskTriggerData completeTaskTriggerData, List<Controller> controllers)
		{
			// Status, network and connection checks use only the first controller, while the
			// activate flag is restored for the whole list.
			var controller = controllers.First();
			if (controller.Status == (int)UpdateStatusType.ReadyButDeactivated)
			{
				RestoreActivateFlag(controllers);
			}

			// The first job result is cast with as, so a result of another type makes jobResult
			// null.
			var jobResult = completeTaskTriggerData.Results.First() as TransferControllerJobResult;

			var networkUIDs = controller.NetworkUID;
			var oldNetworkUID = jobResult.OldNetworkUID;

			var olNetwork = GetNetwork(oldNetworkUID);
			// The old network is always refreshed; the new one is added only when the controller
			// actually changed network.
			var networks = new List<Network>() { olNetwork };
			if (networkUIDs != oldNetworkUID)
			{
				var newNetwork = GetNetwork(networkUIDs);
				networks.Add(newNetwork);
			}

			// Force to get offline status from server
			CheckConnection(controller.UID);
			ControllerWebServiceHelper.FreezeEntireNetworks(networks, false, UpdateStatusType.Frozen, string.Empty);
			WebServiceHelper.SendUpdateToAllClients(networks, RefreshElementType.Create);

			// Not awaited: the connection is checked again after 300 ms together with a second
			// network update and broadcast, then once more after another 500 ms.
			Task.Run(() =>
			{
				Thread.Sleep(300);
				CheckConnection(controller.UID);
				ControllerWebServiceHelper.FreezeEntireNetworks(networks, false, UpdateStatusType.Frozen, string.Empty);
				WebServiceHelper.SendUpdateToAllClients(networks, RefreshElementType.Create);
				Thread.Sleep(500);
				CheckConnection(controller.UID);

			});
		}
	}
}
