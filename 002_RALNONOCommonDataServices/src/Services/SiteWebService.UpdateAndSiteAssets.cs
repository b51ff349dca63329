using static RALNONO.Common.Collective.Constants;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using System.Collections.Generic;
using System.Linq;
using RALNONO.Common.Collective.Services;
using System;
using RALNONO.Common.Dal;
using System.Data.Entity;
using RALNONO.Common.Interfaces.WebServices;

using System.Linq.Expressions;
using RALNONO.Common.Entities;
using RALNONO.Common.Misc.Helpers;
using RALNONO.Contracts.WebServices;
using WcfHelper.Common;
using System.ServiceModel.Activation;
using System.ComponentModel.Composition;
using RALNONO.Common.Data.Services.Composition;

namespace RALNONO.Common.Data.Services.Services
{
    public partial class SiteWebService : BaseWebService<Site>, ISiteWebService
    {

        public ServiceResponse UpdateSites(IEnumerable<Site> sites)
        {
            var response = Response;

            // Names are validated before anything is written. A batch with any invalid name
            // returns the shared response and changes nothing.
            if (IsAnyNameNotValid(sites, response))
            {
                return response;
            }

            // Snapshot of every stored site's UID and name, taken once before the loop. A later
            // site in the same batch is checked against stored names only, not against new names
            // earlier in the batch, so two renamed sites can end up with the same name.
            var allSites = _repository.Query(s => true).ToDictionary(k => k.UID, v => v.Name);

            foreach (var site in sites)
            {
                // Trimming happens before the duplicate check and the logical view update, so both
                // of them and the later save see the trimmed name.
                site.Name = site.Name.Trim();

                // A site keeping its own name is not a duplicate because its own UID is skipped.
                // The check runs after the name is trimmed, so " A " and "A" clash.
                var duplicateName = allSites.Any(p => p.Key != site.UID && p.Value == site.Name);

                if (duplicateName)
                {
                    // The first clash stops the whole batch and nothing is saved to the Site
                    // table or to the logical view.
                    site.MarkAsUnchanged();
                    response.ErrorMessages.Add(new ErrorData()
                    {
                        Message = "_0_NameAlreadyExists__0_WillNotBeSaved_",
                        ErrorParams = new string[] { site.Name },
                        SenderUid = site.UID,
                    });
                    return response;
                }
            }

            // Everything from here on runs only when no name in the batch clashed.
            _repository.UpdateAll(sites);

            //update the logical view
            foreach (var site in sites)
            {
                UpdateLogicalViewSite(site);
            }

            //Update Area name when Site is changed
            if (sites.First().UID == Guids.MultiSiteRootSiteUID)
            {
                // The area service is resolved through MEF at call time rather than injected.
                var areaWebService = Composition.MefServiceLocator.GetInstance<IAreaWebService>();
                areaWebService.RenameSiteArea(sites.First().Name);
            }

            SendClientCacheUpdate(sites, RefreshElementType.Site);

            //update nm cache
            var client = NetworkProxy;

            // The network monitor cache is refreshed only after the new names are stored, so it
            // reads the saved values.
            client.UpdateSiteCache(sites.Select(r => r.UID).ToList());

            // The proxy is released right after use. If UpdateSiteCache throws, this line is never
            // reached.
            RalnonoServiceLocator.ReleaseProxy(client);

            // Updates per-site name copies used by users and the repository, one site at a time,
            // after the main save.
            sites.ForEach(c =>
            {
                UserHelper.UpdateSiteName(c.UID);
                _repository.UpdateSiteName(c.UID);
            });
            SendUpdateToNM(sites);
            // A fresh response is returned on success, so messages gathered in the shared Response
            // are not passed back to the caller.
            return new ServiceResponse();
        }


        #region Site-specific attributes view

        /// <summary>
        /// Update site name in the COMMON database (LOGICAL VIEW)
        /// The method is used to update logical view rows instead of DTO
        //  methods, so the site names in logical view will match those in Site table.
        //  The site names in logical view are used for management of cards/user assignments.
        /// </summary>
        /// <param name="mySite"></param>
        private void UpdateLogicalViewSite(Site mySite)
        {
            // Uses a separate context from the repository, so this write is not part of the
            // repository's save.
            using (var dbContext = new RalnonoDatabaseContext())
            {
                string sqlText = "Update LogicalView set name=@p0 where entityID=@p1";
                // LogicalView.entityID is matched against the UID as a string. Parameters are
                // passed positionally as @p0 and @p1.
                dbContext.Database.ExecuteSqlCommand(sqlText, mySite.Name, mySite.UID.ToString());
            }
        }

        /// <summary>
        /// Get the inputs of the specified site by its owner
        /// </summary>
        /// <param name="ownerSiteUID"></param>
        /// <param name="searchTerm">for filtering</param>
        /// <param name="ignoreShared">Shared inputs from other sites are included if set to false</param>
        /// <param name="excludeGx">Exclude legacy galaxy inputs</param>
        /// <param name="onlyGx">Get legacy galaxy inputs only</param>
        /// <returns></returns>
        public List<View_SiteInputs_OwnedByAndShareds> GetInputsOfSiteByOwnerSite(Guid ownerSiteUID, string searchTerm, bool displayRoot = true, bool ignoreShared = false, bool excludeGx = false, bool onlyGx = false, bool displayAllUserSites = false)
        {
            // Either every site the current user can see, limited by displayRoot, or just the
            // owner site.
            IEnumerable<Guid> siteUIDs = null;
            if(displayAllUserSites)
            {
                siteUIDs = UserHelper.GetSiteUIDsForUserUid(this.CurrentUserUid, displayRoot);
            }
            else
            {
                siteUIDs = new List<Guid>() { ownerSiteUID };
            }

            var db = new RALNONODataEntities();
            List<View_SiteInputs_OwnedByAndShareds> items = db.View_SiteInputs_OwnedByAndShareds.Where
                (p => siteUIDs.Contains(p.InputOwnerSiteUID) &&  p.InputName.Contains(searchTerm)).ToList();

            if (!ignoreShared)
            {
                // Shared items visible to the sites are appended to the owned ones. An item that
                // matches both queries appears twice.
                var items2 = db.View_SiteInputs_OwnedByAndShareds.Where
                (p => siteUIDs.Contains(p.SiteUID) && p.IsShared && p.InputName.Contains(searchTerm)).ToList();
                items.AddRange(items2);
            }

            // excludeGx takes precedence: when both flags are set, onlyGx is ignored.
            if (excludeGx)
            {
                // Both branches of displayRoot apply the same filter. The search term was already
                // applied in the queries above.
                items = displayRoot ? items.Where(p => !p.IsGalaxy && p.InputName.IndexOf(searchTerm, StringComparison.OrdinalIgnoreCase) >= 0).ToList()
                    : items.Where(p => !p.IsGalaxy && p.InputName.IndexOf(searchTerm, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
            }
            else if(onlyGx)
            {
                items = displayRoot ? items.Where(p => p.IsGalaxy && p.InputName.IndexOf(searchTerm, StringComparison.OrdinalIgnoreCase) >= 0).ToList()
                    : items.Where(p => p.IsGalaxy && p.InputName.IndexOf(searchTerm, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
            }
            return items;
        }

        /// <summary>
        /// Get the controllers of the specified site by its owner
        /// </summary>
        /// <param name="ownerSiteUID"></param>
        /// <param name="searchTerm">for filtering</param>
        /// <param name="ignoreShared">Shared controllers from other sites are included if set to false</param>
        /// <returns></returns>
        public List<View_SiteControllers_OwnedByAndShareds> GetControllersOfSiteByOwnerSite(Guid ownerSiteUID, string searchTerm, bool displayRoot, bool ignoreShared, bool displayAllUserSites = false)
        {
            IEnumerable<Guid> siteUIDs = null;
            if (displayAllUserSites)
            {
                siteUIDs = UserHelper.GetSiteUIDsForUserUid(this.CurrentUserUid, displayRoot);
            }
            else
            {
                siteUIDs = new List<Guid>() { ownerSiteUID };
            }

            var db = new RALNONODataEntities();
            List<View_SiteControllers_OwnedByAndShareds> items = db.View_SiteControllers_OwnedByAndShareds.Where
                (p => siteUIDs.Contains(p.ControllerOwnerSiteUID) && !p.IsShared && p.ControllerName.Contains(searchTerm)).ToList();

            if (!ignoreShared)
            {
                var items2 = db.View_SiteControllers_OwnedByAndShareds.Where
                (p => siteUIDs.Contains(p.SiteUID) && p.IsShared  && p.ControllerName.Contains(searchTerm)).ToList();
                items.AddRange(items2);
            }
            return items;
        }

        /// <summary>
        /// Get the outputs of the specified site by its owner
        /// </summary>
        /// <param name="ownerSiteUID"></param>
        /// <param name="searchTerm">for filtering</param>
        /// <param name="ignoreShared">Shared outputs from other sites are included if set to false</param>
        /// <returns></returns>
        public List<View_SiteOutputs_OwnedByAndShareds> GetOutputsOfSiteByOwnerSite(Guid ownerSiteUID, string searchTerm, bool displayRoot, bool ignoreShared, bool onlyLift = false, bool displayAllUserSites = false)
        {
            IEnumerable <Guid> siteUIDs;

            if (displayAllUserSites)
            {
                siteUIDs = UserHelper.GetSiteUIDsForUserUid(this.CurrentUserUid, displayRoot);
            }
            else
            {
                siteUIDs = new List<Guid>() { ownerSiteUID };
            }
            var db = new RALNONODataEntities();
            List<View_SiteOutputs_OwnedByAndShareds> items = db.View_SiteOutputs_OwnedByAndShareds.Where(
                p => siteUIDs.Contains(p.OutputOwnerSiteUID) && p.OutputName.Contains(searchTerm)).ToList();

            if (!ignoreShared)
            {
                var items2 = db.View_SiteOutputs_OwnedByAndShareds.Where
                (p => siteUIDs.Contains(p.SiteUID) && p.IsShared && p.OutputName.Contains(searchTerm)).ToList();
                items.AddRange(items2);
            }

            // Keeps only items whose ControllerPurpose is 2.
            if (onlyLift)
            {
                items = displayRoot ? items.Where(p => p.ControllerPurpose == 2 && p.OutputName.Contains(searchTerm)).ToList()
                   : items.Where(p => p.ControllerPurpose == 2 && p.OutputName.Contains(searchTerm)).ToList();
            }

            return items;
        }

        /// <summary>
        /// Get the readers of the specified site by its owner
        /// </summary>
        /// <param name="ownerSiteUID"></param>
        /// <param name="searchTerm">for filtering</param>
        /// <param name="ignoreShared">Shared readers from other sites are included if set to false</param>
        /// <param name="onlyLift">include lift readers only</param>
        /// <returns></returns>
        public List<View_SiteReaders_OwnedByAndShareds> GetReadersOfSiteByOwnerSite(Guid ownerSiteUID, string searchTerm, bool displayRoot, 
            bool ignoreShared,  bool excludeLift = false, bool onlyLift = false, bool displayAllUserSites = false)
        {
            IEnumerable<Guid> siteUIDs = null;
            if (displayAllUserSites)
            {
                siteUIDs = UserHelper.GetSiteUIDsForUserUid(this.CurrentUserUid, displayRoot);
            }
            else
            {
                siteUIDs = new List<Guid>() { ownerSiteUID };
            }
            var db = new RALNONODataEntities();
            List<View_SiteReaders_OwnedByAndShareds> items = db.View_SiteReaders_OwnedByAndShareds.Where
                (p => siteUIDs.Contains(p.ReaderOwnerSiteUID) && p.ReaderName.Contains(searchTerm)).ToList();

            if (!ignoreShared)
            {
                var items2 = db.View_SiteReaders_OwnedByAndShareds.Where
                (p => siteUIDs.Contains(p.SiteUID) && p.IsShared && p.ReaderName.Contains(searchTerm)).ToList();
                items.AddRange(items2);
            }
            
            // excludeLift takes precedence over onlyLift when both are set.
            if (excludeLift)
            {
                items = displayRoot ? items.Where(p => p.ControllerPurpose != 2 && p.ReaderName.Contains(searchTerm)).ToList()
                    : items.Where(p => p.ControllerPurpose != 2 && p.ReaderName.Contains(searchTerm)).ToList();

            }
            else if (onlyLift)
            {
                items = displayRoot ? items.Where(p => p.ControllerPurpose == 2 && p.ReaderName.Contains(searchTerm)).ToList()
                    : items.Where(p => p.ControllerPurpose == 2 && p.ReaderName.Contains(searchTerm)).ToList();
            }

            return items;
        }

        /// <summary>
        /// Get the readers of the specified controller
        /// </summary>
        /// <param name="controllerUID"></param>
        /// <param name="siteUID"></param>
        /// <returns></returns>
        public List<View_SiteReaders_OwnedByAndShareds> GetReadersOfSiteByControllerUID(Guid controllerUID, Guid siteUID)
        {
            // The context is never disposed. siteUID is not used in the filter, so readers of the
            // controller from every site are returned.
            var db = new RALNONODataEntities();
            List<View_SiteReaders_OwnedByAndShareds> items = db.View_SiteReaders_OwnedByAndShareds.Where
                (p => controllerUID == p.ControllerUID).ToList();
            return items;
        }
        #endregion
    }
}
