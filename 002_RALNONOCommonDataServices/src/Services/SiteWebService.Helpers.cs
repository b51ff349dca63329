/*
 * Builds the searchable asset tree a user may see, checks whether a site may be deleted or saved,
 * and handles task and polling completion triggers for sites. GetAllowedFullSite reads a flat
 * asset view once. It then pulls in the parent controllers and networks of shared child assets and
 * attaches child counts to each controller. Delete and name checks report problems as ErrorData
 * entries on a response instead of throwing. Completion handlers update state, notify web clients
 * and release the tracked operation through _disposables. Small helpers load sites by UID or count
 * a controller's children through repositories from _repositoryFactory.
 */
using RALNONO.Common.Collective;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Helpers;
using RALNONO.Common.Collective.Interfaces.Repositories;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.Components;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.WebServices;
using System;
using System.Collections.Generic;
using System.Linq;
using RxTriggers.SignalR.Common.Entities;

namespace RALNONO.Common.Data.Services.Services
{
	public partial class SiteWebService : BaseWebService<Site>, ISiteWebService
	{
		public IEnumerable<View_SiteAssets_OwnedByAndShareds> GetAllowedFullSite(string searchTerm, bool displayRoot)
		{
			// A row is kept if its owner site is one of these sites, or if it is shared into one
			// of them.
			var siteUIDs = UserHelper.GetSiteUIDsForUserUid(CurrentUserUid, false);
			var dbContext = new RALNONODataEntities();

			// ToList runs the search once, so every later filter on this list works in memory.
			var fullSiteSearchedView =
				dbContext.View_SiteAssets_OwnedByAndShareds
					.Where(p => p.AssetName.Contains(searchTerm)
								&& (siteUIDs.Contains(p.AssetOwnerSiteUID) || (siteUIDs.Contains(p.SiteUID) && p.IsShared))).ToList();
			// Rows whose AssetType starts with "2" are treated as controllers here. The list is
			// kept mutable so parent controllers can be appended.
			var controllers = fullSiteSearchedView.Where(p => p.AssetType.StartsWith("2")).ToList();

			var controllerViewItemsNotOwner = fullSiteSearchedView
				.Where(p => p.IsShared && (p.AssetType.StartsWith("3") || p.AssetType.StartsWith("4") || p.AssetType.StartsWith("5"))
				);

			var controllerUIDsOfSharedParts = controllerViewItemsNotOwner.Select(p => p.ControllerUID).Distinct();
			// This query is not filtered by the search term or the user's sites. A shared input,
			// output or reader can therefore bring in its parent controller even when that
			// controller's name does not match the search.
			var controllersOfSharedParts = dbContext.View_SiteAssets_OwnedByAndShareds
				.Where(p => p.AssetType.StartsWith("2")
							&& controllerUIDsOfSharedParts.Contains(p.ControllerUID));

			controllers.AddRange(controllersOfSharedParts);

			// Counts come only from the searched rows, so a controller shows only children that
			// matched. For example, three "3" rows with two distinct AssetUIDs give Inputs a count
			// of 2.
			foreach (var controller in controllers)
			{
				var inputs = fullSiteSearchedView
					.Where(p => p.ControllerUID == controller.AssetUID
								&& p.AssetType.StartsWith("3"))
					.Select(q => q.AssetUID).Distinct();
				var inputsNum = new Tuple<IEnumerable<Guid>, int>(inputs, inputs.Count());
				var outputs = fullSiteSearchedView
					.Where(p => p.ControllerUID == controller.AssetUID
								&& p.AssetType.StartsWith("4"))
					.Select(q => q.AssetUID).Distinct();
				var outputsNum = new Tuple<IEnumerable<Guid>, int>(outputs, outputs.Count());
				var readers = fullSiteSearchedView
					.Where(p => p.ControllerUID == controller.AssetUID
								&& p.AssetType.StartsWith("5"))
					.Select(q => q.AssetUID).Distinct();

				var readersNum = new Tuple<IEnumerable<Guid>, int>(readers, readers.Count());
				// Rows starting with "6" are only counted; their UIDs are not kept on the
				// controller.
				var lrNum = fullSiteSearchedView
					.Where(p => p.ControllerUID == controller.AssetUID
								&& p.AssetType.StartsWith("6"))
					.Select(q => q.AssetUID).Distinct().Count();

				controller.Readers = readersNum;
				controller.Inputs = inputsNum;
				controller.Outputs = outputsNum;
				controller.LocalReflexesNum = lrNum;
			}

			// Networks ("1") are handled the same way as controllers: shared controllers and their
			// parts pull in their parent network rows.
			var networkViewItemsNotOwner = fullSiteSearchedView.Where(p =>
				p.IsShared && (p.AssetType.StartsWith("2") || p.AssetType.StartsWith("3") || p.AssetType.StartsWith("4") || p.AssetType.StartsWith("5")));

			var networkUIDsOfSharedParts = networkViewItemsNotOwner.Select(p => p.NetworkUID).Distinct();
			var networksOfSharedParts = dbContext.View_SiteAssets_OwnedByAndShareds
				.Where(p => p.AssetType.StartsWith("1")
							&& networkUIDsOfSharedParts.Contains(p.NetworkUID)).ToList();

			// Distinct follows the view type's own equality when it merges a controller found
			// twice.
			var finalAssetList = controllers.Distinct().ToList();
			// Rows starting with "0" or "1" that matched the search are added unchanged, with no
			// counts attached.
			finalAssetList.AddRange(fullSiteSearchedView.Where(p => p.AssetType.StartsWith("0") || p.AssetType.StartsWith("1")));
			finalAssetList.AddRange(networksOfSharedParts);

			var tenant = finalAssetList.Distinct();

			return tenant;
		}

		protected override IEnumerable<Site> GetEntitiesFromUIDs(IEnumerable<Guid> uids)
		{
			// UIDs with no matching site are left out of the result; nothing is raised for them.
			var sites = _repository.Query(p => uids.Contains(p.UID)).ToList();
			return sites;
		}

		/// <summary>
		/// Returns a DeleteResponse. Deletion is allowed only if ErrorMessages stays empty.
		/// </summary>
		private DeleteResponse CheckSiteToDelete(Site site)
		{
			var myItem = new DeleteResponse(typeof(Site), site.UID);

			var networkRepository = _repositoryFactory.CreateNetworkRepository();
			using (var userRepository = _repositoryFactory.CreateUserRepository())
			{
				// First throws if the calling user is not found.
				var currentUser = userRepository.Query(p => p.UID == WcfUserUID).First();
				// A user's own owner site stops all further checks and returns a single error.
				if (currentUser.OwnerSiteUID == site.UID)
				{
					myItem.ErrorMessages.Add(new ErrorData()
					{
						SenderUid = site.UID,
						SenderType = typeof(Site).AssemblyQualifiedName,
						Message = "YouCannotDeleteTheSite_0_BecauseIt_sIsYourOwnerSite_",
						ErrorParams = new[] { site.Name }
					});
					return myItem;
				}
			}

			var networkList =
				networkRepository.Query(n => n.SiteUID == site.UID)
								 .Select(q => q.Name).ToList();

			if (networkList.Any())
			{
				// One network gives a single message that names it. With networks A and B, you get
				// one heading message plus a "{0}" entry for A and one for B, three entries in
				// all.
				if (networkList.Count == 1)
				{
					myItem.ErrorMessages.Add(new ErrorData()
					{
						Message = "The_0_SiteCannotBeDeletedBecauseThe_1_NetworkIsConnectedToIt_",
						ErrorParams = new[] { site.Name, networkList[0] },
						SenderType = typeof(Site).AssemblyQualifiedName,
						SenderUid = site.UID,
					});

				}
				else
				{
					myItem.ErrorMessages.Add(new ErrorData
					{
						SenderUid = site.UID,
						SenderType = typeof(Site).AssemblyQualifiedName,
						Message = "ASiteCannotBeDeletedWhenItHasANetworkConnectedToIt__0_HasTheFollowingNetworksConnectedToIt_",
						ErrorParams = new[] { site.Name }
					});

					networkList.ForEach(n => {
						myItem.ErrorMessages.Add(new ErrorData()
						{
							SenderUid = site.UID,
							Message = "{0}",
							ErrorParams = new[] { n },
							SenderType = typeof(Site).AssemblyQualifiedName
						});
					});
				}

			}

			networkRepository.Dispose();

			return myItem;
		}

		/// <summary>
		/// Returns true and adds exactly one error if any site has a blank or whitespace name,
		/// however many are blank.
		/// </summary>
		private bool IsAnyNameNotValid(
			IEnumerable<Site> sites,
			ServiceResponse response)
		{
			if (sites.Any(p => string.IsNullOrWhiteSpace(p.Name)))
			{
				response.CaptionFormatString = "SavingSite";
				response.Add(new ErrorData()
				{
					SenderType = typeof(Site).AssemblyQualifiedName,
					Message = "SiteNameIsRequired",
					SenderUid = sites.First().UID
				});
				return true;
			}

			return false;
		}

		/// <summary>
		/// The steps run in this order: reset UpdateStatus, save, refresh web clients, post the
		/// finalization step, then release the task. Any exception is logged and swallowed, so
		/// later steps are skipped without notice.
		/// </summary>
		private void CompleteBaudrateUpdate(CompleteTaskTriggerData completeTaskTriggerData)
		{
			try
			{
				_logger.Debug("Entering CompleteBaudrateUpdate");
				var taskUid = completeTaskTriggerData.TaskUID;

				var sites = RetrieveSitesFromTaskTriggerData(completeTaskTriggerData).ToList();
				sites.ForEach(p => p.UpdateStatus = 0);
				_repository.UpdateAll(sites);

				//update web clients
				SendRefreshEntities(sites.Select(p => p.UID), typeof(Site), RefreshElementType.Changed, true);

				//Update the ActionTask =  update the status
				ActionTaskManager.SendNewAction(
					completeTaskTriggerData.TaskUID,
					sites,
					ActionTaskType.ReaderBaudrateUpdate, ActionTypeStep.Finalization);

				//Release the task
				_disposables.Release(taskUid);
			}
			catch (Exception ex)
			{
				_logger.Error(ex);
			}


		}

		private ThinSite FindSiteAndAddToList(List<ThinSite> returnList, Network network)
		{
			// The match uses the UID seen through the ItemId cast. A site is loaded and added only
			// once per list, so several networks on one site share one ThinSite.
			ThinSite myThinSite =
				returnList.FirstOrDefault(
					s => ((ItemId)s).UID == network.SiteUID);

			if (myThinSite == null)
			{
				myThinSite = new ThinSite(_repository.Query(s => s.UID == network.SiteUID).FirstOrDefault());
				returnList.Add(myThinSite);
			}
			return myThinSite;
		}

		private int GetControllerInputsNum(Guid controllerUID)
		{
			var inputRepository = _repositoryFactory.CreateInputRepository();
			return inputRepository.Query(i => i.ControllerUID == controllerUID).Count();
		}

		private int GetControllerLocalReflexesNum(Guid controllerUID)
		{
			var localReflexRepository = _repositoryFactory.CreateLocalReflexRepository();
			// Local reflexes whose UpdateStatus is 1 are left out of the count.
			return localReflexRepository.Query(lr => lr.ControllerUID == controllerUID && lr.UpdateStatus != 1).Count();
		}

		private int GetControllerOutputsNum(Guid controllerUID)
		{
			var outputRepository = _repositoryFactory.CreateOutputRepository();
			return outputRepository.Query(o => o.ControllerUID == controllerUID).Count();
		}

		private int GetControllerReadersNum(Guid controllerUID)
		{
			var readerRepository = _repositoryFactory.CreateReaderRepository();
			return readerRepository.Query(r => r.ControllerUID == controllerUID).Count();
		}

		/// <summary>
		/// Runs one query per UID and keeps input order. Unknown UIDs are skipped, and repeated
		/// UIDs give repeated sites.
		/// </summary>
		private IEnumerable<Site> GetSitesByUid(IEnumerable<Guid> sitesUids)
		{
			var returnSites = new List<Site>();

			foreach (var sitesUid in sitesUids)
			{
				var site = _repository.Query(s => s.UID == sitesUid).FirstOrDefault();
				if (site != null)
				{
					returnSites.Add(site);
				}
			}

			return returnSites;
		}

		private void PollingComplete(TriggerData obj)
		{
			if (obj == null)
			{
				_logger.Warn("PollingComplete: TRigger Data was null");
				return;
			}

			// Ignores null triggers and payloads that are not CompletePollingTriggerData, logging
			// a warning and doing nothing else.
			if (!(obj.Data is CompletePollingTriggerData completePollingData))
			{
				_logger.Warn("Illegal Polling Complete Trigger Data");
				return;
			}

			_logger.InfoFormat("Entering Polling Complete [{0}]", completePollingData.Polling);

			var systemService = MefServiceLocator.GetInstance<ISystemWebService>();
			// Polling state is updated first. Then the polling operation is released, and only
			// after that are controller connections rechecked.
			systemService.ManagePollingState();

			//Dispose the polling operation
			_disposables.Release(completePollingData.OperationUID);

			var controllerService = MefServiceLocator.GetInstance<IControllerWebService>();
			controllerService.CheckAllConnectionInDatabase();

		}

		/// <summary>
		/// Loads each site in the order given. First throws if any UID has no site.
		/// </summary>
		private IEnumerable<Site> PrepareSitesAndUpdateState(IEnumerable<Guid> siteUIDs, UpdateStatusType statusType, bool cascadeWithDescendants = true)
		{
			var returnList = new List<Site>();
			using (var siteRepository = _repositoryFactory.CreateSiteRepository())
			{
				foreach (var siteUID in siteUIDs)
				{
					var site = siteRepository.Query(p => p.UID == siteUID).First();

					returnList.Add(site);
				}
			}
			return returnList;
		}

		private IEnumerable<Site> RetrieveSitesFromTaskTriggerData(CompleteTaskTriggerData data)
		{
			// Every JobEntry across all results is read as a site UID. Duplicates are removed
			// before a single query loads the sites.
			var sitesUids = data.Results.SelectMany(p => p.JobEntries).Distinct().ToList();

			var returnSites = _repository.Query(p => sitesUids.Contains(p.UID)).ToList();
			return returnSites;

		}
	}
}
