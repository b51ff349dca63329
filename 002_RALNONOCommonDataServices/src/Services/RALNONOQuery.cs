/*
 * Exposes an Entity Framework model as a read-only WCF Data Service and narrows every exposed
 * entity set to what the calling user's sites may see. InitializeService fixes protocol and access
 * rules once for the service, and CreateDataSource builds the context the framework queries. Each
 * QueryInterceptor method is bound by entity set name and runs when that set is queried. It asks
 * UserHelper for the current user's site UIDs, and for some sets the UIDs of entities shared with
 * those sites. It returns a predicate that the service applies as an extra filter on the client's
 * query. Rows owned by other sites are dropped unless they are shared, or match one of the fixed
 * UIDs listed in the interceptor.
 */
using System;
using System.Collections.Generic;
using System.Data.Services;
using System.Data.Services.Common;
using System.Data.Services.Providers;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel.Configuration;
using System.ServiceModel.Web;
using static RALNONO.Common.Collective.Constants;
using RALNONO.Common.Dal;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Data.Services.Services
{
    /// <summary>
    /// Exception details are enabled in WCF faults here, while UseVerboseErrors below keeps the
    /// data service's own error payloads terse; the two settings are independent.
    /// </summary>
    [System.ServiceModel.ServiceBehavior(IncludeExceptionDetailInFaults = true)]
    public class RALNONOQuery : EntityFrameworkDataService<RALNONODataEntities>
    {
        private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(RALNONOQuery));

        // This method is called only once to initialize service-wide policies.
        public static void InitializeService(DataServiceConfiguration config)
        {
            // V2: the framework's System.Data.Services knows no V3 (WCF Data Services 5 has it; no registry serves that).
            config.DataServiceBehavior.MaxProtocolVersion = DataServiceProtocolVersion.V2;

            // The "*" wildcard covers every entity set, and AllRead grants no insert, update or
            // delete rights, so clients can only query.
            config.SetEntitySetAccessRule("*", EntitySetRights.AllRead);
            // The wildcard grants full rights to every service operation on this service.
            config.SetServiceOperationAccessRule("*", ServiceOperationRights.All);

            config.UseVerboseErrors = false;
        }

        /// <summary>
        /// The context is built through DatabaseFactory rather than the default constructor, and
        /// entity metadata is registered before the framework uses it.
        /// </summary>
        protected override RALNONODataEntities CreateDataSource()
        {
            try
            {
                var dataEntities = new DatabaseFactory().GetDB() as RALNONODataEntities;
                // Loads the CLR entity types from the assembly that defines Cardholder so the
                // model's entity types can be resolved; a type that fails to load surfaces as the
                // ReflectionTypeLoadException caught below.
                dataEntities.MetadataWorkspace.LoadFromAssembly(typeof(Cardholder).Assembly);
                return dataEntities;
            }
            catch (System.Reflection.ReflectionTypeLoadException ex)
            {
                _logger.Error("Error create data source ", ex);
                // The outer exception does not say which types failed, so each loader exception is
                // logged on its own before the error propagates.
                foreach (var e in ex.LoaderExceptions)
                {
                    _logger.Error("Loader exception:",e);
                    
                } 
                // A bare throw rethrows the original exception with its stack trace, so data
                // source creation still fails after logging.
                throw;
            }

        }

        /// <summary>
        /// Cardholders are visible when owned by one of the user's sites, or when their shared
        /// status is Global or Shared, whichever site owns them.
        /// </summary>
        [QueryInterceptor("Cardholders")]
        public Expression<Func<Cardholder, bool>> OnQueryCardholders()
        {
            var auth = WebOperationContext.Current.IncomingRequest.Headers["Auth"];
            WebOperationContext.Current.OutgoingResponse.Headers.Add("Test:123");
            IEnumerable<System.Guid> siteUIDs = UserHelper.GetCurrentUserSites();
            // siteUIDs is captured by the lambda, so the site list is fetched once per query, when
            // the interceptor runs, and not once per row.
            return o => siteUIDs.Contains(o.OwnerSiteUID) ||
                        o.SharedStatus == Collective.Constants.MultiSite.CardholderType.Global ||
                        o.SharedStatus == Collective.Constants.MultiSite.CardholderType.Shared;
        }

        [QueryInterceptor("Networks")]
        public Expression<Func<Network, bool>> OnQueryNetworks()
        {
            // Networks and Controllers pass true to GetCurrentUserSites, unlike the other
            // interceptors, so their site list can differ.
            IEnumerable<System.Guid> siteUIDs = UserHelper.GetCurrentUserSites(true);
            // Shared UIDs are derived from the same site list, so a network owned elsewhere passes
            // the filter only if it is shared with one of these sites.
            var sharedEntityUIDs = UserHelper.GetSharedNetworks(siteUIDs);
            return (o) => siteUIDs.Contains(o.OwnerSiteUID) || sharedEntityUIDs.Contains(o.UID);
        }

        [QueryInterceptor("ScheduledAdditionalReaders")]
        public Expression<Func<ScheduledAdditionalReader, bool>> OnQueryScheduledAdditionalReaders()
        {
            var siteUIDs = UserHelper.GetCurrentUserSites();
            return (o) => siteUIDs.Contains(o.OwnerSiteUID);
        }

        [QueryInterceptor("ScheduledMAGs")]
        public Expression<Func<ScheduledMAG, bool>> OnQueryScheduledMags()
        {
            var siteUIDs = UserHelper.GetCurrentUserSites();
            // The row whose UID equals SecurityGroup.NeverUID is always kept, whatever site owns
            // it.
            return (o) => siteUIDs.Contains(o.OwnerSiteUID) || o.UID == SecurityGroup.NeverUID;
        }

        [QueryInterceptor("WeeklyPrograms")]
        public Expression<Func<WeeklyProgram, bool>> OnQueryWeeklyPrograms()
        {
            var siteUIDs = UserHelper.GetCurrentUserSites();
            // The built-in weekly programs matched by these constant UIDs are visible to every
            // user, regardless of owner site.
            return (o) => siteUIDs.Contains(o.OwnerSiteUID) ||
                o.UID == WeeklyProgram.AlwaysWpGuid ||
                o.UID == WeeklyProgram.NeverUID ||
                o.UID == WeeklyProgram.UsePersonalWeeklyProgram ||
                o.UID == WeeklyProgram.UsePersonalWeeklyProgram;
        }

        [QueryInterceptor("DailyPrograms")]
        public Expression<Func<DailyProgram, bool>> OnQueryDailyPrograms()
        {
            var siteUIDs = UserHelper.GetCurrentUserSites();
            // The built-in Always and Never daily programs stay visible to all users.
            return (o) => siteUIDs.Contains(o.OwnerSiteUID) ||
                o.UID == DailyProgram.AlwaysUID ||
                o.UID == DailyProgram.NeverUID;
        }

        [QueryInterceptor("Holidays")]
        public Expression<Func<Holiday, bool>> OnQueryHolidays()
        {
            IEnumerable<System.Guid> siteUIDs = UserHelper.GetCurrentUserSites();
            var sharedEntityUIDs = UserHelper.GetSharedHolidays(siteUIDs);
            return (o) => siteUIDs.Contains(o.OwnerSiteUID) || sharedEntityUIDs.Contains(o.UID);
        }

        [QueryInterceptor("Controllers")]
        public Expression<Func<Controller, bool>> OnQueryControllers()
        {
            IEnumerable<System.Guid> siteUIDs = UserHelper.GetCurrentUserSites(true);
            var sharedEntityUIDs = UserHelper.GetSharedControllers(siteUIDs);
            return (o) => siteUIDs.Contains(o.OwnerSiteUID) || sharedEntityUIDs.Contains(o.UID); 

        }

        [QueryInterceptor("Readers")]
        public Expression<Func<Reader, bool>> OnQueryReaders()
        {
            IEnumerable<System.Guid> siteUIDs = UserHelper.GetCurrentUserSites();
            var sharedEntityUIDs = UserHelper.GetSharedReaders(siteUIDs);
            return (o) => siteUIDs.Contains(o.OwnerSiteUID) || sharedEntityUIDs.Contains(o.UID);
        }

        [QueryInterceptor("Inputs")]
        public Expression<Func<Input, bool>> OnQueryInputs()
        {
            IEnumerable<System.Guid> siteUIDs = UserHelper.GetCurrentUserSites();
            var sharedEntityUIDs = UserHelper.GetSharedInputs(siteUIDs);
            return (o) => siteUIDs.Contains(o.OwnerSiteUID) || sharedEntityUIDs.Contains(o.UID);
        }

        [QueryInterceptor("Outputs")]
        public Expression<Func<Output, bool>> OnQueryRelays()
        {
            IEnumerable<System.Guid> siteUIDs = UserHelper.GetCurrentUserSites();
            var sharedEntityUIDs = UserHelper.GetSharedRelays(siteUIDs);
            return (o) => siteUIDs.Contains(o.OwnerSiteUID) || sharedEntityUIDs.Contains(o.UID);
        }

        [QueryInterceptor("Departments")]
        public Expression<Func<Department, bool>> OnQueryDepartments()
        {
            IEnumerable<System.Guid> siteUIDs = UserHelper.GetCurrentUserSites();
            // The organization chart root department is always returned, so users see it no matter
            // which sites they belong to.
            return (o) => siteUIDs.Contains(o.OwnerSiteUID) || (o.UID == Guids.OrganizationChart);
        }

        [QueryInterceptor("Areas")]
        public Expression<Func<Area, bool>> OnQueryAreas()
        {
            IEnumerable<System.Guid> siteUIDs = UserHelper.GetCurrentUserSites();
            return (o) => siteUIDs.Contains(o.OwnerSiteUID);
        }

        [QueryInterceptor("Users")]
        public Expression<Func<User, bool>> OnQueryUsers()
        {
            IEnumerable<System.Guid> siteUIDs = UserHelper.GetCurrentUserSites();
            return (o) => siteUIDs.Contains(o.OwnerSiteUID);
        }

        [QueryInterceptor("InputGroups")]
        public Expression<Func<InputGroup, bool>> OnQueryAlarmZones()
        {
            IEnumerable<System.Guid> siteUIDs = UserHelper.GetCurrentUserSites();
            var sharedEntityUIDs = UserHelper.GetSharedAlarmZones(siteUIDs);
            return (o) => siteUIDs.Contains(o.OwnerSiteUID) || sharedEntityUIDs.Contains(o.UID); 
        }

        [QueryInterceptor("AccessGroups")]
        public Expression<Func<AccessGroup, bool>> OnQueryAccessGroups()
        {
            IEnumerable<System.Guid> siteUIDs = UserHelper.GetCurrentUserSites();
            // The AccessGroup.Never entry is always visible regardless of owner site.
            return (o) => siteUIDs.Contains(o.OwnerSiteUID) ||
                o.UID == AccessGroup.Never;
        }

        [QueryInterceptor("SecurityGroups")]
        public Expression<Func<SecurityGroup, bool>> OnQuerySecurityGroups()
        {
            IEnumerable<System.Guid> siteUIDs = UserHelper.GetCurrentUserSites();
            // The parentheses make the "~" test apply to both alternatives: a group named "~x" is
            // hidden even when it is owned by the user's site or is the Never group.
            return (o) => (siteUIDs.Contains(o.OwnerSiteUID) || 
                           o.UID == SecurityGroup.NeverUID) && 
                          !o.Name.StartsWith("~");
        }

        [QueryInterceptor("VideoConfigurations")]
        public Expression<Func<VideoConfiguration, bool>> OnQueryVideoConfiguration()
        {
            IEnumerable<System.Guid> siteUIDs = UserHelper.GetCurrentUserSites();
            return (o) => siteUIDs.Contains(o.OwnerSiteUID);
        }

        [QueryInterceptor("Cards")]
        public Expression<Func<Card, bool>> OnQueryBadges()
        {
            IEnumerable<System.Guid> siteUIDs = UserHelper.GetCurrentUserSites();
            // Cards without a cardholder are always visible; otherwise a card follows the same
            // site and shared-status rule as its cardholder in OnQueryCardholders.
            return (o) => o.Cardholder == null || (siteUIDs.Contains(o.Cardholder.OwnerSiteUID) || (o.Cardholder.SharedStatus == Collective.Constants.MultiSite.CardholderType.Global || o.Cardholder.SharedStatus == Collective.Constants.MultiSite.CardholderType.Shared));
        }

        [QueryInterceptor("Profiles")]
        public Expression<Func<Profile, bool>> OnQueryProfiles()
        {
            IEnumerable<System.Guid> siteUIDs = UserHelper.GetCurrentUserSites();
            return (o) => siteUIDs.Contains(o.OwnerSiteUID);
        }

        [QueryInterceptor("AlarmStates")]
        public Expression<Func<AlarmState, bool>> OnQueryAlarmStates()
        {
            IEnumerable<System.Guid> siteUIDs = UserHelper.GetCurrentUserSites();
            // ToList evaluates the shared input UIDs once here, so the predicate holds a fixed
            // list instead of a deferred sequence.
            var sharedInputUIDs = UserHelper.GetSharedInputs(siteUIDs).ToList();

            // && binds tighter than ||, so this reads as (the input exists and is owned by a user
            // site) or (the input UID is in the shared list).
            return (o) => o.Input != null && siteUIDs.Contains(o.Input.OwnerSiteUID) ||
                          sharedInputUIDs.Contains(o.InputUID.Value);
        }

        [QueryInterceptor("GridReportTemplates")]
        public Expression<Func<GridReportTemplate, bool>> OnQueryReportTemplates()
        {
            IEnumerable<System.Guid> siteUIDs = UserHelper.GetCurrentUserSites();
            // Report templates are filtered by owner site only, with no shared or built-in
            // exceptions.
            return (o) => siteUIDs.Contains(o.OwnerSiteUID);
        }
    }
}
