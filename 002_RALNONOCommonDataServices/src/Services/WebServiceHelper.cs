/*
 * Turns entities or UIDs into refresh records and fires them on two shared client triggers so
 * connected clients refresh or update their caches. It also checks whether a change may go ahead,
 * given running system operations, controllers in update status or network edits, and fills
 * service-response captions. For jobs, it stores a persisted record and then sends the job's UID
 * to the NM service through a proxy. When the NM can't be reached, it posts a waiting action or
 * calls the caller's callback. The triggers and the repository factory are static and shared by
 * all callers, while the proxy is fetched anew on each read and released after a successful call.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Dal;
using RALNONO.Common.Entities;
using RALNONO.Common.Entities.DTO;
using RALNONO.Common.Helpers;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.NetworksAgent.API.Configuration;
using log4net;
using PostSharp.Aspects;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Interfaces.Services;
using RxTriggers.SignalR.Common.Triggers;
using WcfHelper.Common;
using RALNONO.Common.Interfaces;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Linq;
using Newtonsoft.Json;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Entities.Accessories;
using RALNONO.Common.Triggers;
using RALNONO.Common.Triggers.ToClient;
using RALNONO.NetworksAgent.API.Interfaces;
using RALNONO.NetworksAgent.API.Interfaces.Jobs;
using Area = RALNONO.Common.Entities.Area;

namespace RALNONO.Common.Data.Services.Services {
	public static class WebServiceHelper {
		#region PROPERTIES
		private static readonly ILog _logger = LogManager.GetLogger (typeof (WebServiceHelper));
		#region  TRIGGER
		/// <summary>
		/// Both triggers are looked up once, when the type is initialised, and are reused for every
		/// fire.
		/// </summary>
		private static readonly ITrigger _refreshClientTrigger = TriggersCenter.GetTriggerByType (typeof (RefreshClientTrigger));
		private static readonly ITrigger _refreshMultiUidClientTrigger = TriggersCenter.GetTriggerByType (typeof (MultiUidRefreshClientTrigger));

		#endregion
		private static readonly IRepositoryFactory _repositoryFactory = new RepositoryFactory ();
		/// <summary>
		/// Expression-bodied, so each read asks the service locator for a new proxy under the key
		/// "NM". Each caller keeps the value in a local and releases that same instance after its
		/// call succeeds.
		/// </summary>
		private static IConfigurationJobs _proxy => RalnonoServiceLocator.GetProxy<IConfigurationJobs> ("NM");
		#endregion

		#region NM Call

		/// <summary>
		/// Fires one trigger holding one record per UID, all sharing the same type name, refresh
		/// type and reload flag. For example, three UIDs give three records in one fire. An empty
		/// list only logs the stack trace at debug level and fires nothing. ignoreUserName is
		/// passed as the clients to exclude.
		/// </summary>
		public static void SendRefreshEntities (IList<Guid> uids, Type entityType, RefreshElementType refreshElementType = RefreshElementType.Refresh, string ignoreUserName = "", bool reloadAll = false) {
			var refreshData = new List<RefreshData> ();
			var elementTypeString = entityType.AssemblyQualifiedName;
			if (!uids.Any ()) {
				if (_logger.IsDebugEnabled) _logger.Debug ("Ask to Refresh EMPTY LIST - " + Environment.StackTrace);
				return;
			}
			_logger.InfoFormat ("SendRefreshEntities({0}) -type = {1},REFRESH TYPE = {2} ", uids.Count, entityType, refreshElementType);

			foreach (Guid id in uids) {
				var newRefreshData = new RefreshData { SenderUid = id, SenderType = elementTypeString, AutomaticRefresh = true, RefreshType = refreshElementType, ReloadAll = reloadAll };
				refreshData.Add (newRefreshData);
			}
			_refreshClientTrigger.Fire (new TriggerData {
				Data = refreshData,
				ExcludeClientsRaw = ignoreUserName
			});
		}

		/// <summary>
		/// Unlike the single-UID version, this fires one MultiUidTriggerData that carries every
		/// pair, with the two type names sent once alongside them. Both type names are read before
		/// the empty check, and an empty list only logs a warning.
		/// </summary>
		public static void SendRefreshMultiUidEntities (IList<Tuple<Guid, Guid>> uids, Type entityType1, Type entityType2, RefreshElementType refreshElementType, string ignoreUserName = "") {
			var elementTypeString1 = entityType1.AssemblyQualifiedName;
			var elementTypeString2 = entityType2.AssemblyQualifiedName;
			if (!uids.Any ()) {
				_logger.WarnFormat ("Ask to Refresh EMPTY LIST");
				return;
			}
			_logger.InfoFormat ("SendRefreshMultiUidEntities({0})", uids.Count ());

			var refreshData = new MultiUidTriggerData {
				SenderUIDs = uids.ToList (), SenderType1 = elementTypeString1, SenderType2 = elementTypeString2, AutomaticRefresh = true,
				RefreshType = refreshElementType
			};

			_refreshMultiUidClientTrigger.Fire (new TriggerData {
				Data = refreshData,
				ExcludeClientsRaw = ignoreUserName
			});
		}

		/// <summary>
		/// The controller UID is taken from the first entity only and stamped on every record.
		/// </summary>
		public static void SendClientCacheUpdate (IEnumerable<IEntity> entities, RefreshElementType refreshType = RefreshElementType.Update, string ignoreUser = "", bool usingReloadAll = false, bool propagateAnywhere = false, List<string> RelatedSitesUIDs = null) {
			var refreshData = new List<RefreshData> ();
			if (!entities.Any ()) return;
			var controllerUid = Guid.Empty;
			var relatedUIDs = new List<string> ();

			var elems = entities.First ();
			if (elems is IEntityWithControllerUID) {
				controllerUid = (elems as IEntityWithControllerUID).ControllerUID;
			}

			// With exactly one entity, a single record is sent, honouring both usingReloadAll and
			// propagateAnywhere.
			if (entities.Count () == 1) {
				var newRefreshData = new RefreshData { SenderType = elems.GetType ().AssemblyQualifiedName, SenderUid = elems.GetUID (), RefreshType = refreshType, AutomaticRefresh = true, ControllerUID = controllerUid, ReloadAll = usingReloadAll, PropagateAnywhere = propagateAnywhere };
				refreshData.Add (newRefreshData);
			} else if (usingReloadAll && entities.Count () > 10) {
				var newRefreshData = new RefreshData { SenderType = elems.GetType ().AssemblyQualifiedName, SenderUid = elems.GetUID (), RefreshType = refreshType, AutomaticRefresh = true, ControllerUID = controllerUid, ReloadAll = true, PropagateAnywhere = propagateAnywhere };
				if (elems is IRelatedUIDs && (elems as IRelatedUIDs).RelatedUIDs != null) {
					relatedUIDs.AddRange ((elems as IRelatedUIDs).RelatedUIDs);
				}
				refreshData.Add (newRefreshData);
			} else {
				// Sends at most 50 records. With 80 entities, only the first 50 are sent and the
				// other 30 get no record. These records leave ReloadAll and PropagateAnywhere
				// unset.
				var limitedEntities = entities.Take (50).ToList ();
				foreach (var elem in limitedEntities) {
					var newRefreshData = new RefreshData { SenderType = elem.GetType ().AssemblyQualifiedName, SenderUid = elem.GetUID (), ControllerUID = controllerUid, RefreshType = refreshType, AutomaticRefresh = true };
					// Related UIDs are read from each entity sent and added to the list.
					if (elem is IRelatedUIDs) {
						if ((elem as IRelatedUIDs).RelatedUIDs != null) {
							relatedUIDs.AddRange ((elem as IRelatedUIDs).RelatedUIDs);
						} else {
							_logger.Warn (String.Format ("RelatedUIDs is null and will NOT be added. Please check why!! UID:{0}, Type:{1}", elem.GetUID (), elem.GetType ()));
						}
					}
					refreshData.Add (newRefreshData);
				}
			}

			// Extra site UIDs from the caller are appended on every path, after the entity-derived
			// ones.
			if (RelatedSitesUIDs != null) {
				relatedUIDs.AddRange (RelatedSitesUIDs);
			}

			_refreshClientTrigger.Fire (new TriggerData {
				Data = refreshData,
				ExcludeClientsRaw = ignoreUser, RelatedUIDs = relatedUIDs
			});
		}

		/// <summary>
		/// Looks only at the first entity, and returns its UID as a string when it is a Site,
		/// otherwise an empty list. First() throws on an empty sequence.
		/// </summary>
		private static List<string> GetRelatedUIDs (IEnumerable<IEntity> entities) {
			var relatedUIDs = new List<string> ();
			if (entities.First () is Site) {
				relatedUIDs.Add ((entities.First () as Site).UID.ToString ());
			}
			return relatedUIDs;
		}

		public static void SendUpdateToAllClients (IEnumerable<IEntity> entities, RefreshElementType refreshType, bool propagateAnywhere) {
			// Passes all four arguments, so the call binds to the overload below rather than to
			// itself.
			SendUpdateToAllClients (entities, refreshType, propagateAnywhere, false);
		}
		/// <summary>
		/// Sends to everyone: no clients are excluded, and no related UIDs or controller UID are
		/// set. Like the cache update, it caps the records at the first 50 entities, and an empty
		/// sequence fires nothing.
		/// </summary>
		public static void SendUpdateToAllClients (IEnumerable<IEntity> entities, RefreshElementType refreshType, bool propagateAnywhere, bool reloadAll = false) {
			var refreshData = new List<RefreshData> ();
			if (!entities.Any ()) return;
			var limitedEntities = entities.Take (50).ToList ();
			foreach (var elem in limitedEntities) {
				var newRefreshData = new RefreshData { SenderType = elem.GetType ().AssemblyQualifiedName, SenderUid = elem.GetUID (), RefreshType = refreshType, AutomaticRefresh = true, PropagateAnywhere = propagateAnywhere, ReloadAll = reloadAll };
				refreshData.Add (newRefreshData);
			}
			_refreshClientTrigger.Fire (new TriggerData {
				Data = refreshData,
			});
		}

		public static void SendUpdateToAllClients (IEnumerable<IEntity> entities, RefreshElementType refreshType = RefreshElementType.Update) {
			// Routes through the cache update with its defaults: no excluded user, no reload-all
			// and no propagation flag.
			SendClientCacheUpdate (entities, refreshType);
		}

		/// <summary>
		/// An update of the entities: through the client cache update when forceCacheSend is set,
		/// else to every client directly.
		/// </summary>
		public static void SendUpdateToAllClients (IEnumerable<IEntity> entities, bool forceCacheSend) {
			if (forceCacheSend) {
				SendClientCacheUpdate (entities);
			} else {
				// Three arguments with no defaults needed bind to the three-parameter overload,
				// which passes reloadAll as false.
				SendUpdateToAllClients (entities, RefreshElementType.Update, false);
			}
		}

		#endregion NM Call

		#region Check Entity

		/// <summary>
		/// Returns true only when no system operation runs, or when the single-entity exception
		/// above applies; the location-rules error is added and refuses the change.
		/// </summary>
		public static bool CheckEntitiesIfChangesAreAllowed (IEnumerable<IEntity> entities, ServiceResponse response, bool preventEventOneEntity = false, bool changesMadeByUser = true) {
			// The waiting operation is a flag set, so opResult starts true only when no operation
			// at all is running.
			var systemWebService = MefServiceLocator.GetInstance<ISystemWebService> ();
			var waitingOperation = systemWebService.IsSystemOperationRunning ();
			var opResult = waitingOperation == WaitingOperationType.None;

			// Location-rule updates are checked first and refuse the change whatever else is
			// running. The error is tied to the first entity, so entities must not be empty here.
			if ( (waitingOperation & WaitingOperationType.UpdatingLocationRules) == WaitingOperationType.UpdatingLocationRules) {
				var sampleEntity = entities.First ();
				response.ErrorMessages.Add (new ErrorData { Message = "ThisOperationIsNotAllowedWhileUpdatingMultipleAccessGroup", ErrorType = ErrorType.Error, SenderUid = sampleEntity.GetUID (), SenderType = sampleEntity.GetType ().AssemblyQualifiedName });
				return false;
			}
			if ( (waitingOperation & WaitingOperationType.UpdatingCardForms) == WaitingOperationType.UpdatingCardForms) {
				// During a card form update a single-entity change made by a user is let through
				// unless preventEventOneEntity is set; this overrides the result even if other
				// operations than a location-rules update are running.
				if (entities.Count () == 1 && !preventEventOneEntity && changesMadeByUser) {
					opResult = true;
				}
				else {
					// Refused because several entities are involved, preventEventOneEntity is set
					// or the change is not by a user. For example, two entities during a card-form
					// update get this error and false.
					var sampleEntity = entities.First ();
					response.ErrorMessages.Add (new ErrorData { Message = "ThisOperationIsNotAllowedWhileUpdatingSomeCardGroupSeeBadgeScreen", ErrorType = ErrorType.Error, SenderUid = sampleEntity.GetUID (), SenderType = sampleEntity.GetType ().AssemblyQualifiedName });
					return false;
				}
			}
			// When some other operation is running, neither flag branch applies, so false is
			// returned with no error message added to the response.
			return opResult;
		}

		public static bool CheckIfMagUpdateIsAllowed (ServiceResponse response) {
			var repositoryFactory = new RepositoryFactory ();
			var repository = repositoryFactory.CreateControllerRepository ();
			// Any controller whose UpdateStatus is not Normal blocks the update.
			var ctrlsInUpdateStatus = repository.Query (p => p.UpdateStatus != UpdateControllerStatus.Normal).ToList ();
			if (ctrlsInUpdateStatus.Any ()) {
				// Unlike the other checks here, this one also sets ErrorOccurred on the response.
				response.ErrorOccurred = true;
				string errorMsgByControllerCount;
				List<string> errorParams = new List<string> ();
				if (ctrlsInUpdateStatus.Count == 1) {
					errorMsgByControllerCount = "CannotCompleteOperationBecauseWaitingForControllerEndOfActivity_0";
					errorParams.Add (ctrlsInUpdateStatus[0].Name);
				} else {
					// For several controllers, the names are joined with a leading newline each.
					// Controllers A and B give the parameter "\nA\nB". The error's sender is
					// always the first controller found.
					errorMsgByControllerCount = "CannotCompleteOperationBecauseWaitingForControllerEndOfActivities_0";
					var controllersToRestart = string.Empty;
					foreach (var ctrl in ctrlsInUpdateStatus) {
						controllersToRestart = controllersToRestart + "\n" + ctrl.Name;
					}
					errorParams.Add (controllersToRestart);
				}
				response.ErrorMessages.Add (new ErrorData { Message = errorMsgByControllerCount, ErrorType = ErrorType.Error, SenderUid = ctrlsInUpdateStatus.First ().UID, ErrorParams = errorParams.ToArray (), SenderType = AssemblyNameHelper.Controller });
				// The repository is disposed on both return paths, since it is not wrapped in a
				// using block.
				repository.Dispose ();
				return false;
			}
			repository.Dispose ();
			return true;
		}

		public static bool CheckIfChangesAreAllowedForNewType (Network oldNetwork, Network newNetwork, ServiceResponse response) {
			// Only these six fields are compared, so an edit limited to fields outside this list
			// passes the check.
			var hasChangesOtherThanProtocol = oldNetwork.Name != newNetwork.Name ||
				oldNetwork.Description != newNetwork.Description ||
				oldNetwork.SiteUID != newNetwork.SiteUID ||
				oldNetwork.TimeoutDelay != newNetwork.TimeoutDelay ||
				oldNetwork.TimeoutPolling != newNetwork.TimeoutPolling ||
				oldNetwork.WaitingDelay != newNetwork.WaitingDelay;
			//Other changes are not allowed with a network type change
			if (hasChangesOtherThanProtocol) {
				response.ErrorMessages.Add (new ErrorData { Message = "OtherChangesAreNotAllowedWhenChangingANetworkType", ErrorType = ErrorType.Error, SenderUid = newNetwork.UID, SenderType = AssemblyNameHelper.Network });
				return false;
			}
			return true;
		}

		public static void PrepareServiceResponse (ServiceResponse response, IEnumerable<IEntityWithName> entities, string captionForOne, string captionForSeveral) {
			// Reuses the sequence when it is already a list, so Count and First do not enumerate
			// it again.
			var entityWithNames = entities as IList<IEntityWithName> ?? entities.ToList ();
			if (entityWithNames.Any ()) {
				// Writes slot 0 of CaptionParameters, so the response must already hold at least
				// one parameter slot.
				response.CaptionParameters[0] = entityWithNames.First ().Name;
				response.CaptionFormatString = captionForOne;
			} else {
				_logger.WarnFormat ("Try to Manage a <No Entity> Operation! - {0}", captionForOne);
			}
			// Overrides the single-entity caption whenever the count is not one. Three entities
			// give "3" with captionForSeveral, and zero entities give "0" with captionForSeveral
			// after the warning.
			if (entityWithNames.Count () != 1) {
				response.CaptionParameters[0] = entityWithNames.Count ().ToString ();
				response.CaptionFormatString = captionForSeveral;
			}
		}

		public static void PrepareStandardServiceResponse (ServiceResponse response, string captionString) {
			response.CaptionFormatString = captionString;
		}
		#endregion Check Entity

		#region JOB

		public static bool IsNmAvailable () {
			// Any exception from fetching the proxy or from the ping counts as unavailable.
			try {
				var proxy = _proxy;
				proxy.PingForJobServiceInNm ();
				RalnonoServiceLocator.ReleaseProxy (proxy);
			} catch (Exception) {
				return false;
			}
			return true;
		}

		public static bool ProcessJob (Guid taskUID, Job job, IEnumerable<IEntityWithName> entities, ActionTaskType taskType, Func<Guid, IEnumerable<IEntityWithName>, ActionTaskType, int> callbackFunctionIfNoNM = null) {
			// The job is stored synchronously with status SendingToNm, and both timestamps are set
			// to now, before any send is attempted.
			job.Info = job.GetPrimaryInfo ();
			var persistedJob = job.GetNewPersistedJob (DateTime.Now, DateTime.Now, JobStatus.SendingToNm);
			using (var repository = _repositoryFactory.CreateJobRepository ()) {
				repository.InsertAll (new List<PersistedJob> { persistedJob });
			}
			// Sending happens in the background, and the method returns true at once whether or
			// not the NM is reached.
			Task.Run (() => {
				var task = new Task (() => LocalSendJob (job));
				// LocalSendJob rethrows on failure, so a fault reaches this continuation, which
				// posts the waiting action and runs the callback.
				task.ContinueWith (x => {
					_logger.Warn ("====== Unable to reach NM - (Exception) ========");
					SendWaitForNmAction (taskUID, entities, taskType, callbackFunctionIfNoNM);
				}, TaskContinuationOptions.OnlyOnFaulted);
				task.Start ();
				// Waits up to 6000 ms. A task that faults within that time counts as completed, so
				// only the continuation handles it. A task still running after 6000 ms takes the
				// timeout path.
				task.Wait (6000);
				if (task.IsCompleted) { } else {
					_logger.Warn ("Unable to reach NM - Timeout");
					SendWaitForNmAction (taskUID, entities, taskType, callbackFunctionIfNoNM);
				}
			});
			var opennmRes = true;
			return opennmRes;
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		private static void LocalSendJob (Job job) {
			try {
				var proxy = _proxy;
				proxy.AddJob (job.JobUID);
				RalnonoServiceLocator.ReleaseProxy (proxy);
			} catch (Exception) {
				_logger.Error ("COULD NOT COMMUNICATE WITH NMPROCESS");
				throw;
			}
		}

		private static void SendWaitForNmAction (Guid taskUID, IEnumerable<IEntityWithName> entities, ActionTaskType taskType, Func<Guid, IEnumerable<IEntityWithName>, ActionTaskType, int> callbackFunctionIfNoNM = null) {
			// Always posts a Start action with the cannot-communicate progress type, then runs the
			// callback when one is given. The entities are enumerated again just for the log
			// count.
			ActionTaskManager.SendNewAction (taskUID, entities, taskType, ActionTypeStep.Start, SystemTaskProgressType.StackedCannotCommunicateWithNmProcess);
			if (callbackFunctionIfNoNM != null) {
				_logger.InfoFormat ("===========================ENTERING CALLBACK FOR NO-NM FOR  {0} and {1}=====================", entities.Count (), taskType);
				callbackFunctionIfNoNM (taskUID, entities, taskType);
			} else {
				_logger.InfoFormat ("-----No Callback for {0} and {1}", entities.Count (), taskType);

			}
		}

		/// <summary>
		/// SaveChangesTransactionAspect wraps this method, and the work below runs synchronously,
		/// unlike ProcessJob.
		/// </summary>
		[Using (typeof (SaveChangesTransactionAspect))]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static void ProcessJobWithoutTask (Job job, Func<Guid, IEnumerable<IEntityWithName>, Guid, ActionTaskType, int> callbackFunctionIfNoNM = null, ActionTaskType actionTaskType = ActionTaskType.NoTask, Guid taskUID = new Guid (), Action<Job> inject = null) {
			// inject, when given, completes the job before it is stored and sent.
			inject?.Invoke (job);
			// The job is stored before the send is tried, so it stays persisted even when
			// transmission fails.
			SaveJobWithoutSending (job);
			try {
				TransmitJob (job);
			} catch (Exception) {
				_logger.Error ("COULD NOT COMMUNICATE WITH NMPROCESS");
				if (callbackFunctionIfNoNM != null) {
					var jobWithNamedEntities = job as IJobWithNamedEntities;
					var entities = jobWithNamedEntities != null ? jobWithNamedEntities.NamedEntities : new List<IEntityWithNameAndUID> ();
					callbackFunctionIfNoNM (taskUID, entities, job.JobUID, actionTaskType);
				}
			}
		}

		public static void SaveJobWithoutSending (Job job) {
			// Info is recomputed from the job's primary info before persisting, as ProcessJob
			// does.
			job.Info = job.GetPrimaryInfo ();
			var persistedJob = job.GetNewPersistedJob (DateTime.Now, DateTime.Now, JobStatus.SendingToNm);
			using (var repository = _repositoryFactory.CreateJobRepository ()) {
				repository.InsertAll (new List<PersistedJob> { persistedJob });
			}
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		public static void TransmitJob (Job job) {
			try {
				var proxy = _proxy;
				proxy.AddJob (job.JobUID);
				RalnonoServiceLocator.ReleaseProxy (proxy);
			} catch (Exception) {
				_logger.Error ("COULD NOT COMMUNICATE WITH NMPROCESS");
				throw;
			}
		}

		public static void SetAreaToUnlocatedForNoCards (List<Cardholder> cardholders) {
			foreach (var cardholder in cardholders) {
				// Cardholders that still have cards keep their area, and so do cardholders flagged
				// FromAPI.
				if (!RALNONO.Common.Collective.Extention.IEnumerableExtentions.NotAny (cardholder.Cards)) {
					continue;
				}
				if(cardholder.FromAPI) continue;
				_logger.Debug (String.Format ("Setting Area of cardholder [{0}] to 'Not-located' (due to no cards)", cardholder.UID));
				// A cardholder with no cards that did not come from the API is moved to the
				// unlocated area. The list is changed in place, and nothing is saved here.
				cardholder.InsideAreaUID = Area.UnlocatedUID;
			}
		}

		#endregion JOB
	}
}
