/*
 * Reports controller status and per-controller summaries for the current user, reading the
 * site-asset view and the controller repository. The user-scoped queries first resolve the user's
 * site UIDs. They keep view rows whose owner site is one of those sites, or whose site is one of
 * them when the row is shared. GetThinControllerForUser builds its summary from view rows, while
 * GetThinController builds one from the repository entity and its loaded child collections.
 * Initialization resolves controllers by UID and hands them to a helper together with the
 * workstation name.
 */
using RALNONO.Common.Collective;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Helpers;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes;
using RALNONO.Common.CustomTypes.Components;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces;
using RALNONO.Common.Interfaces.WebServices;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel.Activation;
using RALNONO.Common.Interfaces.Repositories;
using System.ComponentModel.Composition;

namespace RALNONO.Common.Data.Services.Services
{
  public partial class ControllerWebService : BaseWebService<Controller>, IControllerWebService
  {
    public IEnumerable<Tuple<string, ControllerStatus>> GetNotActivatedControllers()
    {
      var siteUIDs = UserHelper.GetSiteUIDsForUserUid(CurrentUserUid);
      using (var dbContext = new RALNONODataEntities())
      {
        // Only rows whose controller status is Inactive or Deactivated are kept; the view can
        // return several rows per controller, one per asset.
        var asset = dbContext.View_SiteAssets_OwnedByAndShareds.Where(
          p => (siteUIDs.Contains(p.AssetOwnerSiteUID)
            || siteUIDs.Contains(p.SiteUID) && p.IsShared) &&
            (p.ControllerStatus == (byte)ControllerStatus.Inactive
            || p.ControllerStatus == (byte)ControllerStatus.Deactivated)).ToList();
        // Tuples compare by value, so Distinct merges rows with the same name and status. A
        // controller seen with two statuses yields two tuples. Sorting by name runs in memory
        // after the first ToList.
        return asset
          .Select(t => new Tuple<string, ControllerStatus>(t.ControllerName, (ControllerStatus)(int)t.ControllerStatus))
          .Distinct()
          .ToList()
          .OrderBy(p => p.Item1)
          .ToList();
      }
    }

    public IEnumerable<string> GetNotConnectedControllerNames()
    {

      var siteUIDs = UserHelper.GetSiteUIDsForUserUid(CurrentUserUid);
      using (var dbContext = new RALNONODataEntities())
      {
        // Keeps Active or Locked controllers that are not connected, projecting only the name.
        var asset = dbContext.View_SiteAssets_OwnedByAndShareds.Where(
          p => (siteUIDs.Contains(p.AssetOwnerSiteUID)
            || siteUIDs.Contains(p.SiteUID) && p.IsShared)
            && (p.ControllerStatus == (byte)ControllerStatus.Active
            || p.ControllerStatus == (byte)ControllerStatus.Locked)
            && !p.IsControllerConnected.Value).Select(p => p.ControllerName).ToList();
        // Distinct runs over the already materialized list, so enumerating the result after the
        // context is disposed does not touch the database.
        return asset.Distinct();
      }
    }

    public int GetNotConnectedControllerNumber()
    {
      // Goes through Repository rather than the site view, so the count is not narrowed to the
      // current user's sites.
      var count = Repository.Query(
        p => !p.IsConnected &&
             (p.Status == (byte)ControllerStatus.Active || p.Status == (byte)ControllerStatus.Locked)).Count();
      return count;
    }

    public ThinController GetThinControllerForUser(
      Guid controllerUID, string searchTerm, bool displayRoot)
    {
      IEnumerable<Guid> siteUIDs = UserHelper.GetSiteUIDsForUserUid(CurrentUserUid);
      RALNONODataEntities db = new RALNONODataEntities();
      // A row must match the controller UID, contain the search term in its asset name and pass
      // the site rule; with no rows the method returns null.
      List<View_SiteAssets_OwnedByAndShareds> ctrls = db.View_SiteAssets_OwnedByAndShareds.Where(
          p => p.AssetName.Contains(searchTerm) && p.ControllerUID == controllerUID
          && (siteUIDs.Contains(p.AssetOwnerSiteUID) || (siteUIDs.Contains(p.SiteUID) && p.IsShared))).ToList();
      if (ctrls.NotAny())
        return null;

      // An asset UID appearing in several rows is counted once here, whereas the local reflex
      // count below counts rows, not distinct UIDs.
      IEnumerable<Guid> inputUids = ctrls.Where(p => p.AssetType.StartsWith("3")).Select(q => q.AssetUID).Distinct();
      IEnumerable<Guid> outputUids = ctrls.Where(p => p.AssetType.StartsWith("4")).Select(q => q.AssetUID).Distinct();
      IEnumerable<Guid> readerUids = ctrls.Where(p => p.AssetType.StartsWith("5")).Select(q => q.AssetUID).Distinct();
      int lrNum = ctrls.Count(p => p.AssetType.StartsWith("6"));

      // The controller's own unshared type "2" row is read without the search term; the owner,
      // connection, purpose, status and type fields are read from this row.
      var ctrl = db.View_SiteAssets_OwnedByAndShareds.First(p =>
        p.ControllerUID == controllerUID && p.AssetType.StartsWith("2") && !p.IsShared);

      // The name and network come from the first searched row; NetworkUID.Value throws
      // InvalidOperationException if that row has no network.
      ThinController thinCtrl = new ThinController(ctrls.First().ControllerName, controllerUID)
      {
        NetworkUid = ctrls.First().NetworkUID.Value,
        InputUIDs = inputUids,
        OutputUIDs = outputUids,
        ReaderUIDs = readerUids,
        InputsNum = inputUids.Count(),
        OutputNum = outputUids.Count(),
        ReadersNum = readerUids.Count(),
        LocalReflexNum = lrNum,
        OwnerSiteUID = ctrl.AssetOwnerSiteUID,
        IsConnected = ctrl.IsControllerConnected.GetValueOrDefault(),
        Purpose = ctrl.ControllerPurpose.GetValueOrDefault(),
        Status = ctrl.ControllerStatus.GetValueOrDefault(),
        Type = ctrl.ControllerType.GetValueOrDefault(),
        UpdateStatus = (UpdateStatusType)(int)ctrl.UpdateStatus
      };

      return thinCtrl;
    }

    public ThinController GetThinController(Guid controllerUID)
    {
      // The named navigation collections are requested with the query so the child counts below
      // work on loaded readers, inputs, outputs and local reflexes; no match gives null.
      var ret = Repository.Query(
        c => c.UID == controllerUID && c.UpdateStatus != 1, Controller.ReadersName, Controller.InputsName, Controller.OutputsName, Controller.LocalReflexesName).FirstOrDefault();
      if (ret != null)
      {
        // Each count skips children whose UpdateStatus is Deleted, so a controller whose inputs
        // are all deleted reports InputsNum 0.
        var thin  = new ThinController(ret)
        {
          ReadersNum = ret.Readers.Count(r => r.UpdateStatus != (byte)UpdateStatusType.Deleted),
          OutputNum = ret.Outputs.Count(o => o.UpdateStatus != (byte)UpdateStatusType.Deleted),
          InputsNum = ret.Inputs.Count(i => i.UpdateStatus != (byte)UpdateStatusType.Deleted),
          LocalReflexNum = ret.LocalReflexes.Count(lr => lr.UpdateStatus != (byte)UpdateStatusType.Deleted)
        };
        return thin;
      }
      return null;
    }

    public ServiceResponse InitializeControllersByUid(IEnumerable<Guid> controllersUids, bool clearCardholderTable)
    {
      // The helper's response is returned unchanged; clearCardholderTable is passed straight
      // through.
      var controllers = GetControllersByUid(controllersUids);
      var response = ControllerWebServiceHelper.InitializeControllers(controllers, WcfWorkstationName, clearCardholderTable);
      return response;
    }

  }
}
