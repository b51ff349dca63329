/*
 * Supports site deletion and a few site-related reads. GetAdviceDeleteResponse counts what a site
 * owns across many repositories and returns a confirmation response listing what would be deleted
 * with it. DeleteSitesByUid resolves the sites and passes them to DeleteSites. The network methods
 * collect controller UIDs, or flag Galaxy networks that have controllers.
 * GetSitePollingIndicationState reports whether the current user's sites are polling. Each
 * repository comes from _repositoryFactory and is disposed once its query has run.
 */
using RALNONO.Common.CustomTypes.Components;
using RALNONO.Common.CustomTypes.Enums;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.OperationServices;
using RALNONO.Common.Interfaces.OperationServices.OperationEnums;
using RALNONO.Common.Interfaces.Services;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Interfaces.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ComponentModel.Composition;
using RALNONO.Common.Collective.Services;

namespace RALNONO.Common.Data.Services.Services
{
  public partial class SiteWebService : BaseWebService<Site>, ISiteWebService
  {
    /// <summary>
    /// For each site UID, takes the security groups owned by that site and finds cardholders in
    /// those groups that belong to a different site. It sets their SecurityGroupUID to
    /// SecurityGroup.NeverUID and saves them through CardholderWebService.UpdateCardholders.
    /// Returns the response of the last update made, or an empty ServiceResponse when no site in
    /// uids owns any group in mags.
    /// </summary>
    private ServiceResponse ResetSiteMagsToCardholders(List<SecurityGroup> mags, List<Guid> uids)
    {
      List<Cardholder> cardholders = new List<Cardholder>();
      ServiceResponse response = new ServiceResponse();
      using (var cardholdersRepository = _repositoryFactory.CreateCardholdersRepository())
      {
        foreach (var uid in uids)
        {

          var magUIDList = mags.Where(p => p.OwnerSiteUID == uid).Select(q => q.UID).ToList();
          if (magUIDList.Any())
          {
            // The p.OwnerSiteUID != uid filter leaves out the site's own cardholders and only
            // touches those of other sites.
            var cardholderBatch = cardholdersRepository.Query(p => magUIDList.Contains(p.SecurityGroupUID.Value) && p.OwnerSiteUID != uid, 
                                                                Cardholder.CardsName, Cardholder.CardholderPersonalDetailName).ToList();
            cardholders.AddRange(cardholderBatch);
            cardholders.ForEach(p => p.SecurityGroupUID = SecurityGroup.NeverUID);
            var webSrv = MefServiceLocator.GetInstance<ICardholderWebService>() as CardholderWebService;
            response = webSrv.UpdateCardholders(cardholders, false);
          }
        }
      }
      return response;
    }

    #region ISiteWebService

    /// <summary>
    /// Reads only; nothing is deleted here. Example: a site owning 1 holiday and 3 areas gives
    /// "TheHoliday_0_" with "1" and "_0_Areas" with "3". A header goes in front, a confirm line
    /// naming the site goes at the end, and ErrorOccurred is set.
    /// </summary>
    public ServiceResponse GetAdviceDeleteResponse(CustomTypes.Components.ItemId siteItemId)
    {
      var response = new ServiceResponse();
      response.CaptionFormatString = "OperationImpact";


      var siteUID = siteItemId.UID;

      // Each block counts rows whose OwnerSiteUID matches and disposes its repository before the
      // next block opens one.
      using (var holidayRepo = _repositoryFactory.CreateHolidayRepository())
      {
        var messageCount = holidayRepo.Query(p => p.OwnerSiteUID == siteUID).Count();
        AddAssetMessageToResponseIfNeeded(messageCount, response, "TheHoliday_0_", "_0_Holidays");
      }

      using (var weeklyProgrammRepo = _repositoryFactory.CreateWeeklyProgramRepository())
      {
        var messageCount = weeklyProgrammRepo.Query(p => p.OwnerSiteUID == siteUID).Count();
        AddAssetMessageToResponseIfNeeded(messageCount, response, "TheWeeklyProgram_0_", "_0_WeeklyPrograms");
      }

      using (var dailyProgrammRepo = _repositoryFactory.CreateDailyProgramRepository())
      {
        var messageCount = dailyProgrammRepo.Query(p => p.OwnerSiteUID == siteUID).Count();
        AddAssetMessageToResponseIfNeeded(messageCount, response, "TheDailyProgram_0_", "_0_DailyPrograms");
      }

      using (var cardholderRepo = _repositoryFactory.CreateCardholdersRepository())
      {
        var messageCount = cardholderRepo.Query(p => p.OwnerSiteUID == siteUID).Count();
        AddAssetMessageToResponseIfNeeded(messageCount, response, "TheCardholder_0_", "_0_Cardholders");
      }

      using (var grReflexRepo = _repositoryFactory.CreateGR_ReflexRepository())
      {
        var messageCount = grReflexRepo.Query(p => p.OwnerSiteUID == siteUID).Count();
        AddAssetMessageToResponseIfNeeded(messageCount, response, "TheGlobalReflex_0_", "_0_GlobalReflexes");
      }

      using (var areasRepo = _repositoryFactory.CreateAreaRepository())
      {
        var messageCount = areasRepo.Query(p => p.OwnerSiteUID == siteUID).Count();
        AddAssetMessageToResponseIfNeeded(messageCount, response, "TheArea_0_", "_0_Areas");
      }

      using (var alarmZoneRepo = _repositoryFactory.CreateAlarmZoneRepository())
      {
        var messageCount = alarmZoneRepo.Query(p => p.OwnerSiteUID == siteUID).Count();
        AddAssetMessageToResponseIfNeeded(messageCount, response, "TheAlarmZone_0_", "_0_AlarmZones");
      }

      using (var userRepo = _repositoryFactory.CreateUserRepository())
      {
        var messageCount = userRepo.Query(p => p.OwnerSiteUID == siteUID).Count();
        AddAssetMessageToResponseIfNeeded(messageCount, response, "TheUser_0_", "_0_Users");
      }

      using (var profileRepository = _repositoryFactory.CreateProfileRepository())
      {
        var messageCount = profileRepository.Query(p => p.OwnerSiteUID == siteUID).Count();
        AddAssetMessageToResponseIfNeeded(messageCount, response, "TheProfile_0_", "_0_Profiles");
      }

      using (var repository = _repositoryFactory.CreateOrganizationRepository())
      {
        var messageCount = repository.Query(p => p.OwnerSiteUID == siteUID).Count();
        AddAssetMessageToResponseIfNeeded(messageCount, response, "TheDepartment_0_", "_0_Departments");
      }

      using (var repository = _repositoryFactory.CreateSecurityGroupRepository())
      {
        var messageCount = repository.Query(p => p.OwnerSiteUID == siteUID).Count();
        AddAssetMessageToResponseIfNeeded(messageCount, response, "TheMultipleAccessGroup_0_", "_0_MultipleAccessGroups");
      }

      using (var repository = _repositoryFactory.CreateAccessGroupRepository())
      {
        var messageCount = repository.Query(p => p.OwnerSiteUID == siteUID).Count();
        AddAssetMessageToResponseIfNeeded(messageCount, response, "TheAccessGroup_0_", "_0_AccessGroups");
      }
      // When the site owns nothing, ErrorMessages stays empty and ErrorOccurred is not set here,
      // so no confirmation prompt results.
      if (response.ErrorMessages.Any())
      {
        // The header is inserted at index 0 so it comes before the per-type lines already added.
        response.ErrorMessages.Insert(0, new ErrorData { Message = "TheFollowingWillBeDeletedWithThisOperation_" });
        response.Add(new ErrorData { Message = "DoYouConfirmTheDelete_0_SiteOperation", ErrorParams = new[] { siteItemId.Name } });
        response.ErrorOccurred = true;
      }

   
      return response;
    }

    /// <summary>
    /// The count t is passed as the string parameter for the _0_ placeholder. Exactly 1 selects
    /// keyForOne and anything above 1 selects keyForMany. Zero or a negative count adds no message.
    /// </summary>
    private void AddAssetMessageToResponseIfNeeded(int t, ServiceResponse response, string keyForOne, string keyForMany)
    {
      if (t > 0)
      {
        response.Add(new ErrorData { ErrorParams = new[] { t.ToString() }, Message = t == 1 ? keyForOne : keyForMany });
      }
    }

    public List<Site> GetSitesByUIDs(List<Guid> siteUids)
    {
      return GetEntitiesFromUIDs(siteUids).ToList();
    }

    /// <summary>
    /// Looks up the site entities for the given UIDs first, then returns whatever DeleteSites
    /// reports.
    /// </summary>
    public ServiceResponse DeleteSitesByUid(IEnumerable<Guid> sitesUids)
    {
      var sites = GetSitesByUid(sitesUids);
      var result = DeleteSites(sites);
      return result;
    }

    /// <summary>
    /// Runs one network query per site UID, loading each network's Controllers, then keeps the UIDs
    /// of controllers whose IsActive() is true. An empty input gives an empty list. A repeated site
    /// UID is queried again, so its controller UIDs appear twice.
    /// </summary>
    public IEnumerable<Guid> GetActiveControllersUIDsFromSites(IEnumerable<Guid> siteUIDs)
    {
      var resultList = new List<Network>();
      var controllerUids = new List<Guid>();
      using (var repo = _repositoryFactory.CreateNetworkRepository())
      {
        foreach (var site in siteUIDs)
        {
          var networks = repo.Query(p => site == p.SiteUID, Network.ControllersName).ToList();
          resultList.AddRange(networks);
        }
      }

      foreach (var network in resultList)
      {
        controllerUids.AddRange(network.Controllers.Where(q => q.IsActive()).Select(p => p.UID));
      }

      return controllerUids;

    }

    /// <summary>
    /// Same walk as GetActiveControllersUIDsFromSites but with no activity filter, so every
    /// controller of every network on the given sites is returned.
    /// </summary>
    public IEnumerable<Guid> GetControllerUIDsFromSites(IEnumerable<Guid> siteUIDs)
    {
      var resultList = new List<Network>();
      var controllerUids = new List<Guid>();
      using (var repo = _repositoryFactory.CreateNetworkRepository())
      {
        foreach (var site in siteUIDs)
        {
          var networks = repo.Query(p => site == p.SiteUID, Network.ControllersName).ToList();
          resultList.AddRange(networks);
        }
      }

      foreach (var network in resultList)
      {
        controllerUids.AddRange(network.Controllers.Select(p => p.UID));
      }

      return controllerUids;
      
    }

    public IEnumerable<ThinNetwork> GetSiteNetworks(Guid siteUid)
    {
      var networksRepo = _repositoryFactory.CreateNetworkRepository();
      // ToArray materialises the ThinNetwork objects before the repository is disposed just below,
      // so the later steps work on them in memory.
      var networks = networksRepo.Query(n => n.SiteUID == siteUid)
        .Select(n => new ThinNetwork(n)).ToArray();
      networksRepo.Dispose();
      // Only networks with IsGalaxy are checked for controllers; if there are none, the controller
      // repository is never opened.
      var networkUIDs = networks.Where(q => q.IsGalaxy).Select(p => p.UID).ToList();
      if (networkUIDs.Any())
      {
        using (var controllerRepository = _repositoryFactory.CreateControllerRepository())
        {
          // Maps UID to the same ThinNetwork instances held in networks, so setting a flag through
          // dic changes the returned array. ToDictionary throws if two networks share a UID.
          var dic = networks.ToDictionary(p => p.UID, q => q);
          // A single query covers all Galaxy network UIDs. Distinct keeps each network UID once
          // even when it has several controllers.
          var netWorksWithGalaxyController = controllerRepository.Query(p => networkUIDs.Contains(p.NetworkUID)).Select(q => q.NetworkUID).Distinct().ToList();
          netWorksWithGalaxyController.ForEach(uid => dic[uid].HasGalaxyController = true);
        }
      }

      return networks;
    }

    /// <summary>
    /// Returns false as soon as any of the current user's sites has IsPolling false. Returns true
    /// when every site is polling, or when the user has no sites at all.
    /// </summary>
    public bool GetSitePollingIndicationState()
    {
      var currentUserSiteUIDs = UserHelper.GetSiteUIDsForUserUid(CurrentUserUid, false);
      List<Site> sites;
      using (var siteRepo = _repositoryFactory.CreateSiteRepository())
      {
        // Sites are loaded by matching their UID against the UIDs UserHelper returns for the
        // current user.
        sites = siteRepo.Query(p => currentUserSiteUIDs.Any(s => s == p.UID)).ToList();
      }

      if (sites.Any(p => p.IsPolling == false) && sites.Any())
      {
        return false;
      }

      return true;
    }

    #endregion
  }
}
