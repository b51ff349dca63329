/*
 * Builds lists of lightweight site records for a site tree and inserts new sites. The site lists
 * hold either the caller's sites plus the owner sites of assets shared with them, or only the
 * sites tied to owned, non-shared assets. GetStructureForSite picks one of the two structure
 * queries; both read a sharing view through a new data context and then load the matching sites
 * from the repository. InsertSites checks names, stores the sites, grants them to every super user
 * and refreshes caches and triggers. It then runs its setup steps in a fixed order, ending with a
 * raw insert into the Logicalview table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.ServiceModel.Activation;
using RALNONO.Aspects;
using RALNONO.Common.Collective;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Helpers;
using RALNONO.Common.Collective.Helpers.RALNONO;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Collective.Settings;
using RALNONO.Common.CustomTypes.Components;
using RALNONO.Common.CustomTypes.Settings;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Data.Services.Helpers;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Dal;
using RALNONO.Common.Entities;
using RALNONO.Common.Entities.DTO;
using RALNONO.Common.Interfaces.Factories;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using AutoMapper;
using log4net;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;
using UserHelper = RALNONO.Common.Data.Services.Services.UserHelper;

namespace RALNONO.Common.Data.Services.Services
{
	public partial class SiteWebService : BaseWebService<Site>, ISiteWebService
	{

		#region Public Methods

		/// <summary>
		/// excludeShared is not read here. The site filter falls back to the current user's sites
		/// when siteUIDs is null.
		/// </summary>
		public List<ThinSite> GetStructureForShared(AssetType sharedType, IEnumerable<Guid> siteUIDs = null, bool excludeShared = false)
		{
			List<Guid> sharedSiteUIDs;
			IEnumerable<Guid> userSiteUIDs = null;

			if (siteUIDs == null)
			{
				userSiteUIDs = UserHelper.GetSiteUIDsForUserUid(CurrentUserUid);
			}
			else
			{
				userSiteUIDs = siteUIDs;
			}

			var ralnoNoDataEntities = new RALNONODataEntities();
			// Each shared asset type reads its own sharing view: rows whose SiteUID is in the
			// filter give their OwnerSiteUID. None gives no shared sites, so only the filter's own
			// sites come back.
			switch (sharedType)
			{
				case AssetType.None:
					sharedSiteUIDs = new List<Guid>();
					break;
				case AssetType.SerialNetworkShared:
					sharedSiteUIDs = ralnoNoDataEntities.View_SiteNetworks_Sharings.Where(p => userSiteUIDs.Contains(p.SiteUID)).Select(q => q.OwnerSiteUID).ToList();
					break;
				case AssetType.ControllerShared:
					sharedSiteUIDs = ralnoNoDataEntities.View_SiteControllers_Sharings.Where(p => userSiteUIDs.Contains(p.SiteUID)).Select(q => q.OwnerSiteUID).ToList();
					break;
				case AssetType.ReaderShared:
					sharedSiteUIDs = ralnoNoDataEntities.View_SiteReaders_Sharings.Where(p => userSiteUIDs.Contains(p.SiteUID)).Select(q => q.OwnerSiteUID).ToList();
					break;
				case AssetType.InputShared:
					sharedSiteUIDs = ralnoNoDataEntities.View_SiteInputs_Sharings.Where(p => userSiteUIDs.Contains(p.SiteUID)).Select(q => q.OwnerSiteUID).ToList();
					break;
				case AssetType.OutputShared:
					sharedSiteUIDs = ralnoNoDataEntities.View_SiteOutputs_Sharings.Where(p => userSiteUIDs.Contains(p.SiteUID)).Select(q => q.OwnerSiteUID).ToList();
					break;
				case AssetType.InputGroupShared:
					sharedSiteUIDs = ralnoNoDataEntities.View_SiteInputGroups_Sharings.Where(p => userSiteUIDs.Contains(p.SiteUID)).Select(q => q.OwnerSiteUID).ToList();
					break;
				case AssetType.AreaShared:
					sharedSiteUIDs = ralnoNoDataEntities.View_SiteAreas_Sharings.Where(p => userSiteUIDs.Contains(p.SiteUID)).Select(q => q.OwnerSiteUID).ToList();
					break;
				case AssetType.HolidayShared:
					sharedSiteUIDs = ralnoNoDataEntities.View_SiteHolidays_Sharings.Where(p => userSiteUIDs.Contains(p.SiteUID)).Select(q => q.OwnerSiteUID).ToList();
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(sharedType), sharedType, null);
			}

			// Owners that are already in the filter are removed so they are not flagged as shared.
			// Example: filter {A,B} and owners {B,C} give shared {C} and all {A,B,C}, and only C
			// gets IsShared.
			sharedSiteUIDs = sharedSiteUIDs.Except(userSiteUIDs).ToList();

			var allSiteUIDs = sharedSiteUIDs.Union(userSiteUIDs).ToList();

			// The list is materialized first, so the IsShared flags below are set on in-memory
			// objects.
			var thinSites = _repository.Query(s => allSiteUIDs.Contains(s.UID)).Select(s => new ThinSite(s)).ToList();

			//mark shared sites
			thinSites.Where(p => sharedSiteUIDs.Contains(p.UID)).ForEach(q => q.IsShared = true);

			return thinSites;
		}

		public List<ThinSite> GetStructureForSite(Guid ownerSiteUID, AssetType assetType, bool excludeShared)
		{
			// An empty owner UID means no explicit filter. Otherwise the set comes from
			// UserHelper.AddRootToSite.
			var siteUIDs = ownerSiteUID == Guid.Empty ? null : UserHelper.AddRootToSite(ownerSiteUID);

			// With excludeShared, a null set falls back to the user's sites before the owned query
			// runs. The shared path receives the null set and does the same fallback itself.
			var ret = excludeShared ? GetStructureForOwnerSite(assetType, siteUIDs ?? (IEnumerable<Guid>)UserHelper.GetSiteUIDsForUserUid(CurrentUserUid)) : GetStructureForShared(assetType, siteUIDs, excludeShared);

			return ret;
		}

		/// <summary>
		/// For None, SerialNetwork, Controller, Holiday, InputGroup and Area it returns the given
		/// sites as they are. For Reader, Input and Output it keeps the SiteUID of non-shared rows
		/// where either the site or the asset's owner site is in the set. In those cases a site in
		/// the set that has no such row is left out.
		/// </summary>
		private List<ThinSite> GetStructureForOwnerSite(AssetType assetType, IEnumerable<Guid> ownedBySitesUIDs)
		{
			List<Guid> siteUIDs = new List<Guid>();
			var ralnoNoDataEntities = new RALNONODataEntities();

			switch (assetType)
			{
				case AssetType.None:
				case AssetType.SerialNetworkShared:
				case AssetType.ControllerShared:
				case AssetType.HolidayShared:
				case AssetType.InputGroupShared:
				case AssetType.AreaShared:
					//simple case: just create all ThinSites
					return _repository.Query(s => ownedBySitesUIDs.Contains(s.UID)).Select(s => new ThinSite(s)).ToList();
				case AssetType.ReaderShared:
					siteUIDs = ralnoNoDataEntities.View_SiteReaders_OwnedByAndShareds.Where(p => (ownedBySitesUIDs.Contains(p.SiteUID) || ownedBySitesUIDs.Contains(p.ReaderOwnerSiteUID)) && p.IsShared == false).Select(q => q.SiteUID).ToList();
					break;
				case AssetType.InputShared:
					siteUIDs = ralnoNoDataEntities.View_SiteInputs_OwnedByAndShareds.Where(p => (ownedBySitesUIDs.Contains(p.SiteUID) || ownedBySitesUIDs.Contains(p.InputOwnerSiteUID)) && p.IsShared == false).Select(q => q.SiteUID).ToList();
					break;
				case AssetType.OutputShared:
					siteUIDs = ralnoNoDataEntities.View_SiteOutputs_OwnedByAndShareds.Where(p => (ownedBySitesUIDs.Contains(p.SiteUID) || ownedBySitesUIDs.Contains(p.OutputOwnerSiteUID)) && p.IsShared == false).Select(q => q.SiteUID).ToList();
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(assetType), assetType, null);
			}

			var thinSites = _repository.Query(s => siteUIDs.Contains(s.UID)).Select(s => new ThinSite(s)).ToList();

			return thinSites;
		}

		/// <summary>
		/// Returns null when no site has the UID.
		/// </summary>
		public ThinSite GetThinSite(Guid siteUID)
		{
			var site = _repository.Query(s => s.UID == siteUID).FirstOrDefault();
			if (site != null)
				return new ThinSite(site);
			return null;
		}

		/// <summary>
		/// Networks are loaded and attached to each site first. The controller pass then walks the
		/// collected networks, so it depends on the network pass finishing. Each repository is
		/// disposed after its own pass.
		/// </summary>
		public void InitializeSiteControllers(IEnumerable<Guid> siteUIDs)
		{
			List<Site> sites = GetSitesByUid(siteUIDs).ToList();
			Guid trackingID = Guid.NewGuid();
			List<Network> networks = new List<Network>();
			List<Controller> controllers = new List<Controller>();

			using (var networkRepository = _repositoryFactory.CreateNetworkRepository())
			{
				foreach (var site in sites)
				{
					var nets = networkRepository.Query(p => p.SiteUID == site.UID).ToList();
					networks.AddRange(nets);
					site.Networks.AddRange(nets);
				}
			}

			using (var controllerRepository = _repositoryFactory.CreateControllerRepository())
			{
				foreach (var network in networks)
				{
					var cotr = controllerRepository.Query(p => p.NetworkUID == network.UID).ToList();

					controllers.AddRange(cotr);
					network.Controllers.AddRange(cotr);
				}
			}
			
			// All sites share one new tracking ID for the GUI update, and the sites already carry
			// their networks and controllers.
			UpdateEntityManager.PrepareEntitiesAndUpdateGui(trackingID, sites, UpdateStatusType.Confirmed);
			ControllerWebServiceHelper.InitializeControllers(controllers, WcfWorkstationName, false);
		}
		
		[ResponseCatch]
		[LicenceEffected]
		public ServiceResponse InsertSites(IEnumerable<Site> sites)
		{
			// Errors are added to this response object and it is returned on every path.
			var response = Response;

			//Check if any of the new sites names are invalid
			if (IsAnyNameNotValid(sites, response))
			{
				return response;
			}

			//validate name not exist
			var existsSitesNames = _repository.Query(s => true).Select(s => s.Name).ToList();

			foreach (var site in sites)
			{
				site.Name = site.Name.Trim();
				if (existsSitesNames.Contains(site.Name))
				{
					// The first duplicate ends the whole call, so earlier sites in the batch that
					// passed the check are not inserted either.
					site.MarkAsUnchanged();
					response.ErrorMessages.Add(new ErrorData { Message = "_0_NameAlreadyExists__0_WillNotBeSaved_", ErrorParams = new[] { site.Name }, SenderUid = site.UID });
					return response;
				}

			}

			// The sites are stored before the steps below, which attach them to users and other
			// records.
			_repository.InsertAll(sites);

			ControllerWebServiceHelper.IsSitePolling = true;

			SendClientCacheUpdate(sites, RefreshElementType.Entity, false);

			// Every super user receives every new site. Both cache variants, with the flag false
			// and true, are refreshed for each of them.
			using (var userRepository = _repositoryFactory.CreateUserRepository())
			{
				var superUsers = userRepository.Query(t => t.IsSuperUser).ToList();
				foreach (var superUser in superUsers)
				{
					foreach (var newSite in sites)
					{
						superUser.Sites.Add(newSite);
					}
				}
				userRepository.UpdateAll(superUsers);

				WebServiceHelper.SendRefreshEntities(superUsers.Select(user => user.UID).ToList(), typeof(User), RefreshElementType.Entity);

				foreach (var user in superUsers)
				{
					UserHelper.UpdateUserCache(user.UID, false);
					UserHelper.UpdateUserCache(user.UID, true);
				}
			}

			// The site list for the calling user is read after the insert, so it can include the
			// new sites.
			_reRegisterGuiTrigger.Fire(new TriggerData { Data = new ReRegisterGuiTriggerData { UserUID = WcfUserUID, SiteUIDs = UserHelper.GetSiteUIDsForUserUid(WcfUserUID, false).ToList() } });

			//add anytime anywhere dag and MAG
			var errorMessages = AccessGroupSectionHelper.AddAnytimeAnywhereDagAndMag(sites);

			AddAdminProfile(sites, errorMessages);

			PropagateHolidaysFromRootIfNeeded(sites);

			AdjustForSplit();

			// A failure here is only logged, so CreateSiteInLV still runs and the response is
			// still returned.
			try
			{
				SendUpdateToNM(sites);
			}
			catch (Exception ex)
			{
				_logger.Error("Unable to send Update To NM", ex);
			}

			CreateSiteInLV(sites);
			return response;
		}

		#endregion Public Methods

		#region RALNONO

		/// <summary>
		/// Adds one Logicalview row per site with pid 1 and EntityType 0. The name and UID are
		/// passed as the {0} and {1} arguments of ExecuteSqlCommand rather than concatenated into
		/// the text. The context is disposed once all rows are written.
		/// </summary>
		private void CreateSiteInLV(IEnumerable<Site> sites)
		{
			using (RalnonoDatabaseContext _context = new RalnonoDatabaseContext())
			{
				foreach (Site site in sites)
				{
					var name = site.Name;
					var uid = site.GetUID().ToString();
					string insertQuery = "INSERT into Logicalview (name,pid, EntityType, EntityID) VALUES " +
					                     "({0},1,0,{1})";
					_context.Database.ExecuteSqlCommand(insertQuery, name, uid);
				}
			}
		}


		#endregion
	}
}
