/*
 * Answers per-user and per-site lookups against the RALNONODataEntities database, opening a
 * short-lived context for each call. A request's "Auth" header is parsed as a user GUID and mapped
 * to that user's site UIDs. Those site UIDs can then be passed to the GetShared… queries, which
 * return the reader, input, output, controller, network, area, input-group or holiday UIDs listed
 * for those sites in the sharing views. Site lists and site names are cached through PostSharp,
 * and the empty Update… methods exist only to evict those cached entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALNONO.Common.Entities;
using System.Data.Entity;
using System.ServiceModel.Web;
using static RALNONO.Common.Collective.Constants;
using PostSharp.Patterns.Caching;

namespace RALNONO.Common.Data.Services.Services
{
    public static class UserHelper
    {
        #region "Methods"

        /// <summary>
        /// Gets a new context from the factory; callers own it and dispose it through their using
        /// blocks.
        /// </summary>
        static RALNONODataEntities GetDb()
        {
            return ((RALNONO.Common.Dal.DatabaseFactory)new RALNONO.Common.Dal.DatabaseFactory()).GetDB() as RALNONODataEntities;
        }

        /// <summary>
        /// Must run inside a WCF web operation, since the header is read from
        /// WebOperationContext.Current.
        /// </summary>
        public static IEnumerable<Guid> GetCurrentUserSites(bool includeRootElemets = false)
        {
            var authToken = WebOperationContext.Current.IncomingRequest.Headers["Auth"];
            Guid userGUID;
            // A missing header or a value that does not parse as a GUID yields an empty list, not
            // an error, so the caller sees a user with no sites.
            if (!string.IsNullOrEmpty(authToken) && Guid.TryParse(authToken, out userGUID))
            {
                return GetSiteUIDsForUserUid(userGUID, includeRootElemets);
            }
            else
                return new List<Guid>();
        }

        /// <summary>
        /// The body is empty on purpose: calling it makes PostSharp drop the cached
        /// GetSiteUIDsForUserUid result whose arguments match these, so both userUid and addRootUid
        /// must equal those of the cached call (true and false are cached separately).
        /// </summary>
        [InvalidateCache(nameof(GetSiteUIDsForUserUid))]
        public static void UpdateUserCache(Guid userUid, bool addRootUid = false)
        {
                
        }

        /// <summary>
        /// Results stay cached per (userUid, addRootUid) pair until UpdateUserCache is called with
        /// the same pair, so changes to a user's sites are not seen before then.
        /// </summary>
        [Cache]
        public static IEnumerable<Guid> GetSiteUIDsForUserUid(Guid userUid, bool addRootUid = false)
        {
            using (var dbContext = new RALNONO.Common.Dal.DatabaseFactory().GetDB() as RALNONODataEntities)
            {
                // Sites is loaded eagerly because the list is built from it here and the context
                // is disposed before the result leaves the method.
                var user = dbContext.Users.Include("Sites").FirstOrDefault(s => s.UID == userUid);
                if (user != null)
                {
                    var _siteUIDList = new List<Guid>(user.Sites.Select(s => s.UID));
                    // Example: a user with sites A and B and addRootUid true yields [A, B,
                    // MultiSiteRootSiteUID]; with false, just [A, B].
                    if (addRootUid) _siteUIDList.Add(Guids.MultiSiteRootSiteUID);
                    return _siteUIDList;
                }
                // An unknown user gets an empty list, and that empty result is cached like any
                // other.
                return new List<Guid>();
            }
        }

        public static List<Site> GetAllSites()
        {
            using (var dbContext = new RALNONO.Common.Dal.DatabaseFactory().GetDB() as RALNONODataEntities)
            {
                // ToList runs the query before the context is disposed; the returned entities are
                // detached from any live context afterwards.
                var sites = dbContext.Sites.ToList();
                return sites;
            }
        }

        public static IEnumerable<Guid> GetSharedReaders(IEnumerable<Guid> siteUIDs)
        {
            using (var dbContext = GetDb())
            {
                // Contains on the UID list becomes a SQL IN filter; no Distinct is applied, so a
                // UID shared to several of the given sites can appear more than once. An empty
                // siteUIDs gives an empty result.
                var vC = dbContext.View_SiteReaders_Sharings.Where(p => siteUIDs.Contains(p.SiteUID)).Select(p => p.ReaderUID).ToList();
                return vC;
            }
        }

        public static IEnumerable<Guid> GetSharedInputs(IEnumerable<Guid> siteUIDs)
        {
            using (var dbContext = GetDb())
            {
                var vC = dbContext.View_SiteInputs_Sharings.Where(p => siteUIDs.Contains(p.SiteUID)).Select(p => p.InputUID).ToList();
                return vC;
            }
        }

        public static IEnumerable<Guid> GetSharedRelays(IEnumerable<Guid> siteUIDs)
        {
            using (var dbContext = GetDb())
            {
                var vC = dbContext.View_SiteOutputs_Sharings.Where(p => siteUIDs.Contains(p.SiteUID)).Select(p => p.OutputUID).ToList();
                return vC;
            }
        }

        public static IEnumerable<Guid> GetSharedControllers(IEnumerable<Guid> siteUIDs)
        {
            using (var dbContext = GetDb())
            {
                var vC = dbContext.View_SiteControllers_Sharings.Where(p => siteUIDs.Contains(p.SiteUID)).Select(p => p.ControllerUID).ToList();
                return vC;
            }
        }

        public static IEnumerable<Guid> GetSharedNetworks(IEnumerable<Guid> siteUIDs)
        {
            using (var dbContext = GetDb())
            {
                var vC = dbContext.View_SiteNetworks_Sharings.Where(p => siteUIDs.Contains(p.SiteUID)).Select(p => p.NetworkUID).ToList();
                return vC;
            }
        }

        public static IEnumerable<Guid> GetSharesAreas(IEnumerable<Guid> siteUIDs)
        {
            using (var dbContext = GetDb())
            {
                var vC = dbContext.View_SiteAreas_Sharings.Where(p => siteUIDs.Contains(p.SiteUID)).Select(p => p.AreaUID).ToList();
                return vC;
            }
        }

        /// <summary>
        /// Wraps a single site in an array so it goes through the same IN query as the list
        /// overload.
        /// </summary>
        public static IEnumerable<Guid> GetSharedAlarmZones(Guid siteUID)
        {
            return GetSharedAlarmZones(new[] { siteUID });
        }

        public static IEnumerable<Guid> GetSharedAlarmZones(IEnumerable<Guid> siteUIDs)
        {
            using (var dbContext = GetDb())
            {
                var vC = dbContext.View_SiteInputGroups_Sharings.Where(p => siteUIDs.Contains(p.SiteUID)).Select(p => p.InputGroupUID).ToList();
                return vC;
            }
        }

        public static IEnumerable<Guid> GetSharedHolidays(IEnumerable<Guid> siteUIDs)
        {
            using (var dbContext = GetDb())
            {
                var vC = dbContext.View_SiteHolidays_Sharings.Where(p => siteUIDs.Contains(p.SiteUID)).Select(p => p.HolidayUID).ToList();
                return vC;
            }
        }

        /// <summary>
        /// Runs the same query on the same view as GetSharedReaders, returning reader UIDs rather
        /// than site UIDs; the other …Sites methods below mirror their counterparts in the same
        /// way.
        /// </summary>
        public static IEnumerable<Guid> GetSharedReaderSites(IEnumerable<Guid> siteUIDs)
        {
            using (var dbContext = GetDb())
            {
                var vC = dbContext.View_SiteReaders_Sharings.Where(p => siteUIDs.Contains(p.SiteUID)).Select(p => p.ReaderUID).ToList();
                return vC;
            }
        }

        public static IEnumerable<Guid> GetSharedInputSites(IEnumerable<Guid> siteUIDs)
        {
            using (var dbContext = GetDb())
            {
                var vC = dbContext.View_SiteInputs_Sharings.Where(p => siteUIDs.Contains(p.SiteUID)).Select(p => p.InputUID).ToList();
                return vC;
            }
        }

        public static IEnumerable<Guid> GetSharedRelaySites(IEnumerable<Guid> siteUIDs)
        {
            using (var dbContext = GetDb())
            {
                var vC = dbContext.View_SiteOutputs_Sharings.Where(p => siteUIDs.Contains(p.SiteUID)).Select(p => p.OutputUID).ToList();
                return vC;
            }
        }

        public static IEnumerable<Guid> GetSharedControllerSites(IEnumerable<Guid> siteUIDs)
        {
            using (var dbContext = GetDb())
            {
                var vC = dbContext.View_SiteControllers_Sharings.Where(p => siteUIDs.Contains(p.SiteUID)).Select(p => p.ControllerUID).ToList();
                return vC;
            }
        }

        public static IEnumerable<Guid> GetSharedNetworkSites(IEnumerable<Guid> siteUIDs)
        {
            using (var dbContext = GetDb())
            {
                var vC = dbContext.View_SiteNetworks_Sharings.Where(p => siteUIDs.Contains(p.SiteUID)).Select(p => p.NetworkUID).ToList();
                return vC;
            }
        }

        public static IEnumerable<Guid> GetSharesAreaSites(IEnumerable<Guid> siteUIDs)
        {
            using (var dbContext = GetDb())
            {
                var vC = dbContext.View_SiteAreas_Sharings.Where(p => siteUIDs.Contains(p.SiteUID)).Select(p => p.AreaUID).ToList();
                return vC;
            }
        }

        public static IEnumerable<Guid> GetSharedAlarmZoneSites(IEnumerable<Guid> siteUIDs)
        {
            using (var dbContext = GetDb())
            {
                var vC = dbContext.View_SiteInputGroups_Sharings.Where(p => siteUIDs.Contains(p.SiteUID)).Select(p => p.InputGroupUID).ToList();
                return vC;
            }
        }

        public static IEnumerable<Guid> GetSharedHolidaySites(IEnumerable<Guid> siteUIDs)
        {
            using (var dbContext = GetDb())
            {
                var vC = dbContext.View_SiteHolidays_Sharings.Where(p => siteUIDs.Contains(p.SiteUID)).Select(p => p.HolidayUID).ToList();
                return vC;
            }
        }

        /// <summary>
        /// Only builds a two-item list, the owner site then the multi-site root, without reading
        /// the database.
        /// </summary>
        public static IEnumerable<Guid> AddRootToSite(Guid ownerSiteUID)
        {

            var ret = new List<Guid>() { ownerSiteUID, Guids.MultiSiteRootSiteUID };
            return ret;
        }

        public static Guid GetAlwaysAgUid(Guid ownerSiteUID)
        {
            using (var dbContext = GetDb())
            {
                // Expects at least one any-time-any-where access group for the owner site: First
                // throws InvalidOperationException if none exists, and with several matches the
                // query sets no order for which one is returned.
                var uID = dbContext.AccessGroups.Where(p => p.OwnerSiteUID == ownerSiteUID && p.IsAnyTimeAnyWhere).First().UID;
                return uID;
            }
        }

        /// <summary>
        /// Empty by design; calling it evicts the cached GetSiteName entry for this uid so the next
        /// lookup reads the new name.
        /// </summary>
        [InvalidateCache(nameof(GetSiteName))]
        public static void UpdateSiteName(Guid uid)
        {
        }

        [Cache]
        public static string GetSiteName(Guid uid)
        {
            using (var dbContext = GetDb())
            {
                var site = dbContext.Sites.FirstOrDefault(s => s.UID == uid);
                if (site != null) return site.Name;
                // An unknown uid returns an empty string, which is cached too and stays until
                // evicted.
                return string.Empty;
            }
        }


        #endregion
    }
}
