/*
 * Serves grid report templates to callers by reading, listing, inserting, updating and deleting
 * rows of the GridReportTemplates table, and each call opens and disposes its own database
 * context. Insert and update trim the name and share CheckNameExists, which adds an error to the
 * ServiceResponse instead of saving when another template already has that name, ignoring case.
 * Delete first scans stored actions for a report action that uses the template inside a global
 * reflex, and refuses if it finds one. After a successful write, delete, insert and update each
 * audit the template and send two refresh notifications, one for the full type and one for the
 * lite type. UpdateGridInfo saves without audit or refresh.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity.Migrations;
using System.Linq;
using RALNONO.Common.Audit;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Data.Services.Bases;
using RALNONO.Common.Entities.DTO;
using RALNONO.Common.GlobalReflex.LiteGR.Model.Actions;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Contracts.WebServices;

using log4net;
using Newtonsoft.Json;
using ActionsGroup = RALNONO.Common.Entities.DTO.Actions_Groups;

#endregion

using RALNONO.Common.Collective.Data;

namespace RALNONO.Common.Data.Services.Services
{
    /// <summary>
    /// Web service for grid template
    /// </summary>
    [Export(typeof(IGridTemplateWebService))]
    public class GridTemplateWebService : LiteBaseWebService, IGridTemplateWebService
    {
        #region Fields

        /// <summary>
        /// Used for not-found and already-existing cases, which end a call after logging but add no
        /// error to the response.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof(GridTemplateWebService));

        #endregion

        #region Methods

        /// <summary>
        /// Deletes the grid template.
        /// </summary>
        /// <param name="template">The template.</param>
        /// <returns></returns>
        public ServiceResponse DeleteGridTemplate(GridReportTemplate template)
        {
            // The caption is set before any check, so even the not-found early return hands back
            // this response, with no errors in it.
            var response = new ServiceResponse
            {
                CaptionFormatString = "DeleteReportTemplate"
            };

            using (var db = new RALNONO.Common.Dal.RalnonoDatabaseContext())
            {
                // Only the UID is used to find the row; the passed template's name and owner site
                // serve later for logging, the error message and the audit.
                var item = db.GridReportTemplates.FirstOrDefault(p => p.UID == template.UID);
                if (item == null)
                {
                    _logger.Warn("Trying to delete NOT FOUND Grid Template <" + template.Name + ">");
                    return response;
                }

                // Every action row is loaded into memory because resolving the type name and
                // deserializing JSON cannot run inside the database query.
                var actions = db.GR_Action.ToList();

                foreach (var item1 in actions)
                {
                    var action = item1;
                    // Type.GetType returns null for a name it cannot resolve, so such actions fail
                    // the exact type comparison below and are skipped, as are subclasses of
                    // CreateReportAction.
                    var actionType = Type.GetType(action.AssemblyQualifiedName);

                    if (actionType != typeof(CreateReportAction))
                        continue;

                    // A null deserialization result or an object of another type fails the pattern
                    // match and the action is skipped.
                    if (!(JsonConvert.DeserializeObject(action.SerializedData, actionType) is ReflexActionBase reflexActionBase) ||
                        !(reflexActionBase is CreateReportAction createReportAction))
                        continue;

                    // Copies the row's UID onto the deserialized object.
                    createReportAction.UID = action.UID;

                    //continue if it is not an action sending current template
                    if (createReportAction.TemplateUID != template.UID)
                        continue;

                    // Only the first group link of the action is checked; an action in several
                    // groups is judged by that one group alone.
                    var groupId =
                        db.Actions_Groups
                        .FirstOrDefault(p => p.ActionUID == action.UID);
                    if (groupId == null)
                        continue;

                    // The template counts as in use only when a GR_Reflex row points at the
                    // action's group.
                    var existInGlobalReflex =
                        db.GR_Reflex
                        .Any(p => p.ActionsGroupUID == groupId.GroupUID);

                    if (!existInGlobalReflex)
                        continue;
                    //return error as usage of custom report is found
                    response.Add(new ErrorData
                    {
                        SenderType = typeof(GridReportTemplate).AssemblyQualifiedName,
                        SenderUid = template.UID,
                        Message = "TheReportTemplate_0_CouldNotBeDeletedBecauseItIsUsedInAGlobalReflex_",
                        ErrorParams = new[] { template.Name }
                    });
                    // Stops at the first blocking use: nothing is removed, audited or refreshed.
                    return response;
                }

                // Reached only when no action blocks the deletion; the tracked row found above is
                // what gets removed.
                db.GridReportTemplates.Remove(item);
                db.SaveChanges();
            }

            // The audit and refresh helpers take collections, so the single template is wrapped in
            // a list.
            var collection = new List<GridReportTemplate> { template };

            // Audits the caller's template object, so its name and owner site are recorded, not
            // the values of the removed row.
            AuditHelper.AuditCollection(collection, GetReportTemplateName, AuditOperations.Deletion, template.OwnerSiteUID, UserHelper.GetSiteName(template.OwnerSiteUID));
            // Two refresh messages carry the same UID, so listeners for either the full or the
            // lite template type learn of the deletion.
            SendRefreshEntities(collection.Select(p => p.UID).ToList(), typeof(GridReportTemplate), RefreshElementType.Deleting);
            SendRefreshEntities(collection.Select(p => p.UID).ToList(), typeof(LiteGridReportTemplate), RefreshElementType.Deleting);

            return response;
        }

        /// <summary>
        /// Gets the report template.
        /// </summary>
        /// <param name="uid">The uid.</param>
        /// <returns></returns>
        public GridReportTemplate GetReportTemplate(Guid uid)
        {
            // Returns null when no row has this UID.
            GridReportTemplate gridReportTemplate;
            using (var db = new RALNONO.Common.Dal.RalnonoDatabaseContext())
            {
                gridReportTemplate = db.GridReportTemplates.FirstOrDefault(p => p.UID == uid);
            }

            return gridReportTemplate;
        }

        /// <summary>
        /// Gets all report templates.
        /// </summary>
        /// <param name="screenType">The screen type.</param>
        /// <returns></returns>
        public IList<GridReportTemplate> GetAllReportTemplates(ReportTemplateScreenType screenType)
        {
            List<GridReportTemplate> gridReportTemplates;
            using (var db = new RALNONO.Common.Dal.RalnonoDatabaseContext())
            {
                // Other applies no screen-type filter and returns every template ordered by name;
                // any other value filters on the enum cast to byte, and the ScreenType ordering is
                // then constant, so rows end up sorted by name.
                if (screenType == ReportTemplateScreenType.Other)
                {
                    gridReportTemplates = db.GridReportTemplates.OrderBy(q => q.Name).ToList();
                }
                else
                {
                    gridReportTemplates = db.GridReportTemplates
                        .Where(p => p.ScreenType == (byte)screenType)
                        .OrderBy(q => q.ScreenType)
                        .ThenBy(r => r.Name).ToList();
                }
            }

            return gridReportTemplates;
        }

        /// <summary>
        /// Returns the grid templates found by Screen Type
        /// </summary>
        /// <param name="screenType">screenType</param>
        /// <returns></returns>
        public List<LiteGridReportTemplate> GetTemplateNamesLite(ReportTemplateScreenType screenType, Guid ownerSiteUID)
        {
            // The user's sites matter only when ownerSiteUID is Guid.Empty: then templates owned
            // by any of those sites are returned; a specific site UID returns that site's
            // templates alone, without checking it against this list.
            var siteUIDs = UserHelper.GetSiteUIDsForUserUid(WcfUserUID, false);

            List<LiteGridReportTemplate> reports;

            using (var db = new RALNONO.Common.Dal.RalnonoDatabaseContext())
            {
                // Unlike the other branch, Other skips the screen-type filter and the result is
                // not ordered.
                if (screenType == ReportTemplateScreenType.Other)
                {
                    reports = db.GridReportTemplates
                        .Where(p => p.OwnerSiteUID == ownerSiteUID ||
                        ownerSiteUID == Guid.Empty && siteUIDs.Contains(p.OwnerSiteUID)).Select(s => new LiteGridReportTemplate
                        {
                            UID = s.UID,
                            Name = s.Name,
                            ScreenType = (ReportTemplateScreenType)s.ScreenType,
                            ReportType = (ReportTemplateType)s.ReportType,
                            Description = s.Description
                        }).ToList();
                }
                else
                {
                    reports = db.GridReportTemplates
                        .Where(p => p.ScreenType == (byte)screenType &&
                        (p.OwnerSiteUID == ownerSiteUID || ownerSiteUID == Guid.Empty && siteUIDs.Contains(p.OwnerSiteUID)))
                               .OrderBy(q => q.Name).Select(s => new LiteGridReportTemplate
                        {
                            UID = s.UID,
                            Name = s.Name,
                            ScreenType = (ReportTemplateScreenType)s.ScreenType,
                            ReportType = (ReportTemplateType)s.ReportType,
                            Description = s.Description
                        }).ToList();
                }
            }

            return reports;
        }

        /// <summary>
        /// Updates the grid info.
        /// </summary>
        /// <param name="uid">The uid.</param>
        /// <param name="serializedReport">The serialized report.</param>
        public void UpdateGridInfo(Guid uid, string serializedReport, string additionalData)
        {
            // Overwrites only SerializedReport and AdditionnalData of an existing row, and neither
            // audits nor sends refresh messages.
            using (var db = new RALNONO.Common.Dal.RalnonoDatabaseContext())
            {
                var gridReportTemplate = db.GridReportTemplates.FirstOrDefault(p => p.UID == uid);
                if (gridReportTemplate == null)
                {
                    _logger.Error($"TEMPLATE {uid} NOT FOUND IN DB");
                    // A missing template is only logged; the caller gets no signal.
                    return;
                }
                gridReportTemplate.SerializedReport = serializedReport;
                gridReportTemplate.AdditionnalData = additionalData;

                db.GridReportTemplates.AddOrUpdate(gridReportTemplate);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Inserts the grid template.
        /// </summary>
        /// <param name="template">The template.</param>
        /// <returns></returns>
        public ServiceResponse InsertGridTemplate(GridReportTemplate template)
        {
            // An already-existing UID is only logged, and the response returns with no errors.
            var response = new ServiceResponse
            {
                CaptionFormatString = "SaveReportTemplate"
            };

            using (var db = new RALNONO.Common.Dal.RalnonoDatabaseContext())
            {
                var item = db.GridReportTemplates.FirstOrDefault(p => p.UID == template.UID);
                if (item != null)
                {
                    _logger.Warn("CANNOT INSERT THIS Grid Template <" + template.Name + "> (Already EXIST)");
                    return response;
                }

                // Name must not be null. It is trimmed before the uniqueness check and stays
                // trimmed in the saved row.
                template.Name = template.Name.Trim();
                if (CheckNameExists(template, db, response))
                    return response;

                // The UID was checked absent above, so this adds a new row from the caller's
                // object.
                db.GridReportTemplates.AddOrUpdate(template);
                db.SaveChanges();
            }
            var collection = new List<GridReportTemplate> { template };
            AuditHelper.AuditCollection(collection, GetReportTemplateName, AuditOperations.Creation, template.OwnerSiteUID, UserHelper.GetSiteName(template.OwnerSiteUID));
            SendRefreshEntities(collection.Select(p => p.UID).ToList(), typeof(GridReportTemplate), RefreshElementType.Update);
            SendRefreshEntities(collection.Select(p => p.UID).ToList(), typeof(LiteGridReportTemplate), RefreshElementType.Update);

            return response;
        }

        /// <summary>
        /// Compares lowercased names inside the query and excludes the template's own UID, so an
        /// update that keeps its name passes. Example: an existing "Daily" and an incoming " daily
        /// " trimmed to "daily" match, an error carrying "daily" is added and true is returned.
        /// Returns true exactly when it added an error.
        /// </summary>
        private static bool CheckNameExists(GridReportTemplate template, RALNONO.Common.Dal.RalnonoDatabaseContext db, ServiceResponse response)
        {
            var lowerName = template.Name.ToLower();
            // Is Template Name Already Exists?
            var existItem = db.GridReportTemplates.FirstOrDefault(p => p.Name.ToLower() == lowerName && p.UID != template.UID);
            if (existItem != null)
            {
                response.Add(new ErrorData
                {
                    ErrorParams = new[] { template.Name },
                    Message = "AReportTemplateNamed_0_AlreadyExists_PleaseEnterAUniqueName_",
                    SenderUid = template.UID,
                    SenderType = typeof(GridReportTemplate).AssemblyQualifiedName
                });

                return true;
            }
            return false;
        }

        /// <summary>
        /// Updates the grid template.
        /// </summary>
        /// <param name="template">The template.</param>
        /// <returns></returns>
        public ServiceResponse UpdateGridTemplate(GridReportTemplate template)
        {
            var response = new ServiceResponse
            {
                CaptionFormatString = "SaveReportTemplate"
            };

            using (var db = new RALNONO.Common.Dal.RalnonoDatabaseContext())
            {
                // Update requires an existing row; a missing one is logged and the response
                // returns with no errors.
                var item = db.GridReportTemplates.FirstOrDefault(p => p.UID == template.UID);
                if (item == null)
                {
                    _logger.Error("Trying to UPDATE NOT FOUND Grid Template <" + template.Name + ">");
                    return response;
                }

                // Trimmed before the check just as on insert, so renaming to a case or whitespace
                // variant of another template's name is rejected.
                template.Name = template.Name.Trim();
                if (CheckNameExists(template, db, response))
                    return response;

                db.GridReportTemplates.AddOrUpdate(template);
                db.SaveChanges();
            }
            var collection = new List<GridReportTemplate> { template };
            // Audited as a modification, under the caller's name and owner site.
            AuditHelper.AuditCollection(collection, GetReportTemplateName, AuditOperations.Modification, template.OwnerSiteUID, UserHelper.GetSiteName(template.OwnerSiteUID));
            SendRefreshEntities(collection.Select(p => p.UID).ToList(), typeof(GridReportTemplate), RefreshElementType.Update);
            SendRefreshEntities(collection.Select(p => p.UID).ToList(), typeof(LiteGridReportTemplate), RefreshElementType.Update);

            return response;
        }

        /// <summary>
        /// Passed to the audit helper as the selector for each template's display name.
        /// </summary>
        private string GetReportTemplateName(GridReportTemplate template)
        {
            return template.Name;
        }

        #endregion
    }
}
