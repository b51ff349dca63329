/*
 * Serves manual-event records over a web service: reads, inserts, updates and deletes them through
 * a fresh database context per call, and fires a manual-event trigger on request. Reads turn off
 * proxy creation so that plain objects leave the context once it is disposed. Writes follow one
 * order: check names, save, audit the batch under the first item's owner site, then send a refresh
 * notice naming the changed UIDs. A name clash in insert or update returns a warning response
 * before anything is saved, so no audit or refresh follows.
 */
using RALNONO.Common.Audit;
using static RALNONO.Common.Collective.Constants;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Dal;
using RALNONO.Common.Data.Services.Bases;
using RALNONO.Common.Entities.DTO;
using RALNONO.Common.Triggers;
using RALNONO.Contracts.WebServices;
using log4net;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity.Migrations;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel.Activation;

namespace RALNONO.Common.Data.Services.Services
{
    [Export(typeof(IManualEventWebService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [KnownType(typeof(ManualEvent))]
    public class ManualEventWebService : LiteBaseWebService, IManualEventWebService
    {
        internal static readonly ILog _logger = LogManager.GetLogger(typeof(ManualEventWebService));

        /// <summary>
        /// Looked up once for each service instance. Because the MEF creation policy is NonShared,
        /// each import gets its own instance.
        /// </summary>
        private readonly ITrigger _manualEventTrigger = TriggersCenter.GetTriggerByType(typeof(ManualEventTrigger), true);

        public void DeleteManualEvents(List<Guid> uids)
        {
            // Filled before the rows are removed so that the audit after the context is disposed
            // still has the deleted records and their names.
            var entities = new List<ManualEvent>();
            using (var context = new RalnonoDatabaseContext())
            {
                var manualEvents = context.ManualEvents.Where(t => uids.Any(r => r == t.UID));
                entities = manualEvents.ToList();
                foreach (var manualEvent in manualEvents)
                    context.ManualEvents.Remove(manualEvent);

                context.SaveChanges();
            }

            // The whole batch is audited under the first entity's owner site. An empty list or
            // unmatched UIDs leave entities empty, so First throws here after the save has run.
            AuditHelper.AuditCollection(entities, GetManualEventTitle, AuditOperations.Delete, entities.First().OwnerSiteUID, UserHelper.GetSiteName(entities.First().OwnerSiteUID));
            SendRefreshEntities(uids, typeof(ManualEvent), RefreshElementType.Delete, false, false);
        }

        public void FireManualEvent(Guid UID)
        {
            _logger.Debug($"FireManualEvent UID: {UID}");
            // Only the UID is wrapped into the trigger data. Whether a manual event with that UID
            // exists is not checked here.
            _manualEventTrigger.Fire(new TriggerData { Data = new ManualEventTriggerData { ManualEventUID = UID } });
        }

        public ManualEvent GetManualEvent(Guid uid)
        {
            ManualEvent manualEvent;
            using (var context = new RalnonoDatabaseContext())
            {
                context.Configuration.ProxyCreationEnabled = false;
                // First throws when no row has this UID rather than returning null.
                manualEvent = context.ManualEvents.First(t => t.UID == uid);
            }

            return manualEvent;
        }

        public IList<ManualEvent> GetManualEvents(Guid? ownerSiteUID = null)
        {
            List<ManualEvent> manualEvents;
            // Picks the scope of sites. With ownerSiteUID set to a site X other than the
            // multi-site root, only X is queried. With null or the root UID, every site the
            // calling WCF user can access is used.
            IEnumerable<Guid> siteUIDs = (ownerSiteUID.HasValue && ownerSiteUID.Value != Guids.MultiSiteRootSiteUID) ? new List<Guid> { ownerSiteUID.Value } : UserHelper.GetSiteUIDsForUserUid(WcfUserUID);

            using (var context = new RalnonoDatabaseContext())
            {
                context.Configuration.ProxyCreationEnabled = false;
                manualEvents = context.ManualEvents.Where(p => siteUIDs.Contains(p.OwnerSiteUID)).ToList();
            }

            return manualEvents;
        }

        public IList<ManualEvent> GetManualEventsByUids(List<Guid> uids)
        {
            List<ManualEvent> manualEvents;
            using (var context = new RalnonoDatabaseContext())
            {
                context.Configuration.ProxyCreationEnabled = false;
                manualEvents = context.ManualEvents.Where(t => uids.Any(y => y == t.UID)).ToList();
            }

            return manualEvents;
        }

        public IList<ManualEvent> GetManualEventsForDashboard()
        {
            List<ManualEvent> manualEvents;
            var sites = UserHelper.GetSiteUIDsForUserUid(WcfUserUID);
            using (var context = new RalnonoDatabaseContext())
            {
                context.Configuration.ProxyCreationEnabled = false;
                // Keeps only records flagged for the dashboard and owned by the caller's sites,
                // sorted by name.
                manualEvents = context.ManualEvents.Where(t => t.ShowOnDashboard && sites.Any(m => t.OwnerSiteUID == m)).OrderBy(q => q.Name).ToList();
            }

            return manualEvents;
        }

        public ServiceResponse InsertManualEvents(IEnumerable<ManualEvent> entities)
        {
            var response = new ServiceResponse();
            using (var context = new RalnonoDatabaseContext())
            {
                foreach (var newManualEvent in entities)
                {
                    // The name check queries rows already stored. On the first match the method
                    // returns early, so SaveChanges is skipped and no item of the batch is
                    // inserted.
                    var exists = context.ManualEvents.Any(ar => ar.Name == newManualEvent.Name);
                    if (exists)
                        return GetResponseError(response, newManualEvent, "AManualEventWithTheName_0_AlreadyExists", "CreateManualEvent");
                    context.ManualEvents.Add(newManualEvent);
                }

                context.SaveChanges();
            }

            AuditHelper.AuditCollection(entities, GetManualEventTitle, AuditOperations.Insert, entities.First().OwnerSiteUID, UserHelper.GetSiteName(entities.First().OwnerSiteUID));
            SendRefreshEntities(entities.Select(ar => ar.UID).ToList(), typeof(ManualEvent), RefreshElementType.Insert, true, false);

            return response;
        }

        public ServiceResponse UpdateManualEvents(IEnumerable<ManualEvent> entities)
        {
            var response = new ServiceResponse();
            using (var context = new RalnonoDatabaseContext())
            {
                foreach (var manualEvent in entities)
                {
                    // A clash is any other record with the same name. A record keeping its own
                    // name passes because its own UID is excluded.
                    var existingName = context.ManualEvents.FirstOrDefault(ar => ar.UID != manualEvent.UID && manualEvent.Name == ar.Name);
                    if (existingName != null)
                    {
                        // The error is built from the clashing stored record, so its UID and name
                        // go into the response, not those of the item being updated.
                        return GetResponseError(response, existingName, "AManualEventWithTheName_0_AlreadyExists", "CreateManualEvent");
                    }
                }

                // AddOrUpdate matches on the entity key, updating existing rows and adding ones
                // not found.
                context.ManualEvents.AddOrUpdate(entities.ToArray());

                context.SaveChanges();
            }

            AuditHelper.AuditCollection(entities, GetManualEventTitle, AuditOperations.Update, entities.First().OwnerSiteUID, UserHelper.GetSiteName(entities.First().OwnerSiteUID));
            SendRefreshEntities(entities.Select(t => t.UID).ToList(), typeof(ManualEvent), RefreshElementType.Insert, true, false);

            return response;
        }

        #region Helpers

        private string GetManualEventTitle(ManualEvent manualEvent)
        {
            return manualEvent.Name;
        }

        /// <summary>
        /// Changes the passed response in place and also returns it, so callers can return the
        /// result directly. The record's name goes in ErrorParams alongside the message key.
        /// </summary>
        private ServiceResponse GetResponseError(ServiceResponse response, ManualEvent newManualEvent, string message, string caption)
        {
            response.CaptionFormatString = caption;
            response.ErrorType = ServiceResponseErrorType.Warning;
            var errorData = new ErrorData
            {
                SenderUid = newManualEvent.UID,
                Message = message,
                ErrorParams = new[] { newManualEvent.Name }
            };
            response.ErrorMessages.Add(errorData);
            response.ErrorOccurred = true;
            return response;
        }
        #endregion
    }
}
