/*
 * Serves the area tree and the readers and cardholders tied to it as an exported web service. It
 * reads areas, readers and cardholder locations from the database, and it creates, updates,
 * relocates and deletes areas. Every database-backed method opens its own RalnonoDatabaseContext
 * and disposes it before returning, so no tracked entities pass from one call to the next. Write
 * operations end in the same way: an audit entry, refresh messages for the changed UIDs, and a
 * fire of the area-tree trigger held in a field. Antipassback levels 2 to 31 are handed out to
 * areas by the level helpers, and level changes reach cardholders through the APB manager proxy.
 * An area's Path holds its ancestors' names joined by Constants.AreaPathSplitChar, and
 * ChangePathForChildren rewrites the descendants' paths whenever an area's own path changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity;
using System.Data.Entity.Migrations;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel.Activation;
using System.Threading.Tasks;
using RALNONO.Aspects;
using RALNONO.Common.Audit;
using RALNONO.Common.Collective;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.OptionClasses;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Collective.Structures;
using RALNONO.Common.CustomTypes.TriggerData.Area;
using RALNONO.Common.Dal;
using RALNONO.Common.Dal.RepositoryExtentions;
using RALNONO.Common.Data.Services.Bases;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Entities;
using RALNONO.Common.Entities.DTO;
using RALNONO.Common.Interfaces;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Operations;
using RALNONO.Common.Triggers;
using RALNONO.Common.Triggers.ToClient;
using RALNONO.Contracts.Data.TriggerData;
using RALNONO.NetworksAgent.API.Interfaces;
using log4net;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;
using Reader = RALNONO.Common.Entities.DTO.Reader;
using Area = RALNONO.Common.Entities.DTO.Area;
using IAreaWebService = RALNONO.Contracts.WebServices.IAreaWebService;
using WcfHelper.Common;

namespace RALNONO.Common.Data.Services.Services
{
    /// <summary>
    /// Exported to MEF as IAreaWebService with a NonShared creation policy, so each import gets its
    /// own instance. The KnownType attributes register these entity types with the data contract
    /// serializer.
    /// </summary>
    [Export(typeof(IAreaWebService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [KnownType(typeof(Area))]
    [KnownType(typeof(Reader))]
    [KnownType(typeof(Network))]
    [KnownType(typeof(Controller))]
    public class AreaWebService : LiteBaseWebService, IAreaWebService
    {
        /// <summary>
        /// Static, so one logger serves every instance.
        /// </summary>
        internal static readonly ILog _logger = LogManager.GetLogger(typeof(AreaWebService));

        /// <summary>
        /// Fired after cardholders change area and after an area count refresh. It is fetched once
        /// per service instance.
        /// </summary>
        private readonly ITrigger _cardholderAreaTrigger = TriggersCenter.GetTriggerByType(typeof(CardholderAreaTrigger), true);
        private readonly IRepositoryFactory _repositoryFactory = new RepositoryFactory();

        /// <summary>
        /// Carries AreaTreeChangedTriggerData and is fired through FireAreaTreeTrigger after areas
        /// are added, edited, removed or relocated.
        /// </summary>
        private readonly ITrigger _refreshTreeTrigger = TriggersCenter.GetTriggerByType<RefreshAreaTreeTrigger>(true);

        public AreaWebService()
        {
        }

        /// <summary>
        /// Calls GetProxy on every access. Nothing is cached, so each use asks the locator again.
        /// </summary>
        protected IApbManagerService ApbProxy => RalnonoServiceLocator.GetProxy<IApbManagerService>("NM", false);

        /// <summary>
        /// Handles each area in turn: it detaches the area's readers, moves cardholders inside the
        /// area up to its parent, deletes the area and saves, with one SaveChanges per area. Tree
        /// triggers, the audit, refreshes and reader downloads follow only after the context is
        /// closed. An empty input returns an empty response without touching the database.
        /// </summary>
        [Catch]
        public ServiceResponse DeleteAreas(IEnumerable<Area> areas)
        {
            var response = new ServiceResponse();
            var readersUids = new List<Guid>();
            var cardholderUids = new List<Guid>();
            var areasList = areas.ToList();
            if (areasList.NotAny()) return response;

            using (var db = new RalnonoDatabaseContext())
            {
                foreach (var area in areasList)
                {
                    // In-readers lose their target area and actual level. A reader flagged
                    // IsOutOfSiteArea also has its source side cleared.
                    area.InReaders.ForEach(r =>
                    {
                        r.ToAreaUID = null;
                        r.ActualLevel = 0;
                        if (r.IsOutOfSiteArea)
                        {
                            r.PreviousLevel = 0;
                            r.FromAreaUID = null;
                        }
                    });
                    // Readers are upserted first. The collection is then emptied so they are not
                    // part of the graph that Attach adds further down.
                    readersUids.AddRange(SaveReadersAndCollectUIDs(db, area.InReaders));
                    area.InReaders.Clear();

                    // Mirrors the in-reader step: out-readers lose their source side, and
                    // out-of-site readers also lose their target side.
                    area.OutReaders.ForEach(r =>
                    {
                        r.FromAreaUID = null;
                        r.PreviousLevel = 0;
                        if (r.IsOutOfSiteArea)
                        {
                            r.ActualLevel = 0;
                            r.ToAreaUID = null;
                        }
                    });
                    readersUids.AddRange(SaveReadersAndCollectUIDs(db, area.OutReaders));
                    area.OutReaders.Clear();

                    // The UIDs are captured before the UPDATE below moves these cardholders, so
                    // they can still be refreshed afterwards.
                    var changedCardholdersUids = db.Cardholders.Where(c => c.InsideAreaUID == area.UID)
                                                   .Select(t => t.UID)
                                                   .ToList();
                    cardholderUids.AddRange(changedCardholdersUids.ToList());
                    if (changedCardholdersUids.Any())
                    {
                        // Must come before the UPDATE. ClearGlobalApbInArea zeroes levels by
                        // InsideAreaUID, and after the move these cardholders no longer match this
                        // area.
                        ClearGlobalApbInArea(area.UID);

                        // The UIDs are joined into a single IN list. For example, two UIDs u1 and
                        // u2 give IN ('u1','u2'), and all of them are reassigned to ParentAreaUID
                        // in one statement.
                        var query = string.Format("UPDATE Cardholders" + string.Format(" SET InsideAreaUID = '{0}' WHERE UID IN ('{1}')", area.ParentAreaUID, string.Join("','", changedCardholdersUids)));

                        var count = db.Database.ExecuteSqlCommand(query);
                        _logger.InfoFormat("SQL - result for {0} is <{1}>", query, count);
                    }
                    // The incoming area was not loaded by this context, so it is attached before
                    // being marked for deletion.
                    db.Areas.Attach(area);
                    db.Entry(area).State = EntityState.Deleted;
                    db.Areas.Remove(area);
                    db.SaveChanges();
                }
            }
            // Runs once, after every area has been deleted and saved.
            AreaCounterManager.Instance.ActivateTimerForCount();
            foreach (var a in areasList)
            {
                FireAreaTreeTrigger(AreaTreeChangeType.Remove, a);
            }
            var areaUids = areasList.Select(p => p.UID).ToList();
            cardholderUids = cardholderUids.Distinct().ToList();

            // The whole batch is audited under the owner site of the first area.
            AuditHelper.AuditCollection(areasList, GetAreaTitle, AuditOperations.Delete, areasList.First().OwnerSiteUID,
                                        UserHelper.GetSiteName(areasList.First().OwnerSiteUID));

            // Deleted areas are refreshed as Cancel, while the touched readers and cardholders are
            // refreshed as Update.
            SendRefreshEntities(areaUids, typeof(Area), RefreshElementType.Cancel);
            SendRefreshEntities(readersUids, typeof(Entities.Reader), RefreshElementType.Update);
            SendRefreshEntities(cardholderUids,  typeof(Entities.Cardholder),  RefreshElementType.Update);
            SendReaderJobs(readersUids);

            return response;
        }

        /// <summary>
        /// Resolves the reader service through MefServiceLocator and asks it to download every
        /// reader whose area links were cleared.
        /// </summary>
        [TaskThread]
        private void SendReaderJobs(List<Guid> readersUids)
        {
            IReaderWebService proxy = MefServiceLocator.GetInstance<IReaderWebService>();
            proxy.DownloadReaders(readersUids);
        }

        /// <summary>
        /// Returns every area owned by one of the given sites, plus the out-of-site, unlocated,
        /// undefined and site areas whatever their owner. Proxy creation is off, so the entities
        /// are plain objects once the context is disposed.
        /// </summary>
        public IEnumerable<Area> GetAllAreas(IList<Guid> siteUIDs)
        {
            IList<Area> areas;
            using (var db = new RalnonoDatabaseContext())
            {
                db.Configuration.ProxyCreationEnabled = false;
                areas = db.Areas.Where(p => siteUIDs.Contains(p.OwnerSiteUID) ||
                                            p.UID == Area.OutOfSiteUID ||
                                            p.UID == Area.UnlocatedUID ||
                                            p.UID == Area.UndefinedUID ||
                                            p.UID == Area.SiteUID
                                       )
                          .ToList();
            }
            return areas;
        }

        /// <summary>
        /// Eager-loads both reader sets with their controller, network, areas and security levels,
        /// then copies the network and controller names onto each reader. Returns null when no area
        /// has the UID. Each reader's Controller and Network are dereferenced without a check, so
        /// they must be present.
        /// </summary>
        public Area GetArea(Guid uid)
        {
            Area area;
            using (var db = new RalnonoDatabaseContext())
            {
                db.Configuration.ProxyCreationEnabled = false;
                area = db.Areas.Include(r => r.InReaders.Select(reader => reader.Controller.Network))
                         .Include(r => r.InReaders.Select(reader => reader.InArea))
                         .Include(r => r.InReaders.Select(reader => reader.OutArea))
                         .Include(r => r.OutReaders.Select(u => u.Controller.Network))
                         .Include(r => r.OutReaders.Select(reader => reader.InArea))
                         .Include(r => r.OutReaders.Select(reader => reader.OutArea))
                         .Include(r => r.SharedSites)
                         .Include(r => r.InReaders.Select(t => t.SecurityLevel1))
                         .Include(r => r.InReaders.Select(t => t.SecurityLevel))
                         .Include(r => r.OutReaders.Select(t => t.SecurityLevel1))
                         .Include(r => r.OutReaders.Select(t => t.SecurityLevel))
                         .FirstOrDefault(p => p.UID == uid);
            }
            if (area == null)
                return null;

            if (area.InReaders != null)
            {
                foreach (var reader in area.InReaders)
                {
                    reader.NetworkName = reader.Controller.Network.Name;
                    reader.ControllerName = reader.Controller.Name;
                }
            }
            if (area.OutReaders != null)
            {
                foreach (var reader in area.OutReaders)
                {
                    reader.NetworkName = reader.Controller.Network.Name;
                    reader.ControllerName = reader.Controller.Name;
                }
            }
            return area;
        }

        /// <summary>
        /// Builds a quoted, comma-separated IN list. For UIDs a and b it produces 'a', 'b'. First()
        /// throws InvalidOperationException on an empty list.
        /// </summary>
        public List<View_CardholdersByArea> GetCardholdersByAreaByAreaUIDs(IList<Guid> areaUIDs)
        {
            List<View_CardholdersByArea> result;
            using (var db = new RalnonoDatabaseContext())
            {
                var firstUID = "'" + areaUIDs.First() + "'";
                firstUID = areaUIDs.Skip(1).Aggregate(firstUID, (current, uid) => current + ", '" + uid + "'");

                const string queryFormat = @"SELECT * FROM [dbo].[View_CardholdersByAreas] WHERE (AreaUID IN({0}))";
                var query = String.Format(queryFormat, firstUID);

                result = db.Database.SqlQuery<View_CardholdersByArea>(query).ToList();
            }
            return result;
        }

        /// <summary>
        /// Returns the first reader with exactly this name, with its names filled in by
        /// PrepareReaders, or null if there is none.
        /// </summary>
        public Reader GetReadersByName(string readSlaveName)
        {
            Reader reader = null;
            using (var db = new RalnonoDatabaseContext())
            {
                db.Configuration.ProxyCreationEnabled = false;
                reader = db.Readers.Where(read => read.Name == readSlaveName)
                                   .Include(r => r.Controller.Network)
                                   .Include(r => r.InArea)
                                   .Include(r => r.OutArea)
                                   .FirstOrDefault();
            }
            if (reader != null)
                PrepareReaders(new List<Reader> { reader });

            return reader;
        }

        /// <summary>
        /// Loads the readers whose UID is in the set. An empty set yields an empty list, which
        /// PrepareReaders passes over.
        /// </summary>
        public IEnumerable<Reader> GetReadersByUIDs(IEnumerable<Guid> uids)
        {
            List<Reader> readers;
            using (var db = new RalnonoDatabaseContext())
            {
                db.Configuration.ProxyCreationEnabled = false;
                readers = db.Readers.Where(reader => uids.Contains(reader.UID))
                            .Include(r => r.Controller.Network)
                            .Include(r => r.InArea)
                            .Include(r => r.OutArea)
                            .ToList();
            }
            PrepareReaders(readers);

            return readers;
        }

        public IList<View_CardholdersByArea> GetRollCallInsideArea(Area area)
        {
            var param = new SqlParameter
            {
                ParameterName = "path",
                Value = area.Path,
            };
            using (var db = new RalnonoDatabaseContext())
            {
                var result = db.Database.SqlQuery<View_CardholdersByArea>("exec dbo.SP_GetCardholdersInArea @path", param).ToList();
                return result.OrderByDescending(p => p.LastAreaDate).ToList();
            }
        }

        /// <summary>
        /// Same as GetRollCallInsideArea, but it calls SP_GetCardholdersNotInArea.
        /// </summary>
        public IList<View_CardholdersByArea> GetRollCallOutsideArea(Area area)
        {
            var param = new SqlParameter
            {
                ParameterName = "path",
                Value = area.Path,
            };
            using (var db = new RalnonoDatabaseContext())
            {
                var result = db.Database.SqlQuery<View_CardholdersByArea>("exec dbo.SP_GetCardholdersNotInArea @path", param).ToList();
                return result.OrderByDescending(p => p.LastAreaDate).ToList();
            }
        }

        /// <summary>
        /// Only the first area of the input is checked, given a path and a level, and added. The
        /// remaining elements are not written. An empty input returns an empty response.
        /// </summary>
        [Catch]
        public ServiceResponse InsertAreas(IEnumerable<Area> newAreas)
        {
            var response = new ServiceResponse();
            var areasList = newAreas.ToList();
            if (areasList.NotAny()) return response;

            var newArea = areasList.First();
            using (var db = new RalnonoDatabaseContext())
            {
                // Names must be unique among siblings under the same ParentAreaUID. A duplicate
                // returns a warning response and nothing is saved.
                if (db.Areas.Any(ar => ar.ParentAreaUID == newArea.ParentAreaUID && ar.Name == newArea.Name))
                return GetResponseError(response, newArea, "AnAreaWithTheName_0_AlreadyExists", "CreateArea");

                // Brings the last segment of Path into line with Name before the area is stored.
                newArea.Path = GetPathByName(newArea);
                // A requested non-zero level that any area already holds is swapped for a free
                // one. The new area is not stored yet, so GetNextAvailableApbLevel finds no stored
                // level for it and returns the lowest free level. For example, with 2 and 3 taken
                // it returns 4.
                if (newArea.AntipassbackLevel != 0 && db.Areas.Any(p => p.AntipassbackLevel == newArea.AntipassbackLevel))
                {
                    var freeLevel = GetNextAvailableApbLevel(newArea.UID);
                    if (freeLevel == null)
                        return GetResponseError(response, newArea, "GAPB_NoMoreAvailableAreaForGlobalAntiPassback", "CreateArea");
                    newArea.AntipassbackLevel = freeLevel.Value;
                }

                db.Areas.Add(newArea);
                db.SaveChanges();

                // Audit and refresh cover only the first area, which is the one inserted.
                AuditHelper.AuditCollection(new List<Area> { newArea }, GetAreaTitle, AuditOperations.Create, newArea.OwnerSiteUID, UserHelper.GetSiteName(newArea.OwnerSiteUID));
                SendRefreshEntities(new List<Guid> { newArea.UID }, typeof(Area), RefreshElementType.Update, false);
                FireAreaTreeTrigger(AreaTreeChangeType.Add, newArea);
            }
            return response;
        }

        /// <summary>
        /// First throws if areaUID matches no area. Every listed cardholder is placed in the area.
        /// Their actual level is written only when the area has a level or reset is true, so a
        /// reset into a level-0 area zeroes them.
        /// </summary>
        [Catch]
        public ServiceResponse MoveCardholdersToArea(IEnumerable<Guid> cardholderUIDs, Guid areaUID, bool reset = false)
        {
            var response = new ServiceResponse();
            bool sendApb;
            using (var db = new RalnonoDatabaseContext())
            {
                var newAPB = db.Areas.First(p => p.UID == areaUID).AntipassbackLevel;
                var cardholders = db.Cardholders.Where(c => cardholderUIDs.Contains(c.UID));
                cardholders.ForEach(t => { t.InsideAreaUID = areaUID; });
                // The non-short-circuit | evaluates both operands but gives the same result as ||.
                if (newAPB != 0 | reset)
                    cardholders.ForEach(p => { p.ActualAntipassbackLevel = newAPB; });
                db.SaveChanges();
                sendApb = newAPB != 0 | reset;

                if (sendApb)
                {
                    var uids = cardholders.Select(p => p.UID).ToList();
                    // The UIDs are materialized before Task.Run, so the background call does not
                    // need the context, which is disposed when the using block ends. The task is
                    // not awaited.
                    Task.Run(() => { ApbProxy.SendApbLevelToCardholders(uids, areaUID, reset); });
                }
            }
            // Fired after the save, with the distinct UIDs, the current local time and whether
            // levels were sent to the APB service.
            _cardholderAreaTrigger.Fire(new TriggerData { Data = new CardholderAreaTriggerData(areaUID, cardholderUIDs.Distinct().ToList(), DateTime.Now, string.Empty, sendApb) });
            AreaCounterManager.Instance.UpdateCountChangesAndSendTriggers();
            return response;
        }

        /// <summary>
        /// Returns the rows of the view whose AreaUID is the fixed unlocated area.
        /// </summary>
        public List<View_CardholdersByArea> GetNotLocatedCardholders()
        {
            List<View_CardholdersByArea> result;
            var uid = Area.UnlocatedUID;

            using (var db = new RalnonoDatabaseContext())
            {
                var query = String.Format(@"SELECT * FROM [dbo].[View_CardholdersByAreas] WHERE AreaUID = '{0}'", uid);
                result = db.Database.SqlQuery<View_CardholdersByArea>(query).ToList();
            }
            return result;
        }

        /// <summary>
        /// Same IN-list construction as GetCardholdersByAreaByAreaUIDs, but it matches cardholder
        /// UIDs. An empty list throws on First().
        /// </summary>
        public List<View_CardholdersByArea> GetCardholdersByAreaByCardholderUIDs(IList<Guid> cardholderUIDs)
        {
            List<View_CardholdersByArea> result;
            using (var db = new RalnonoDatabaseContext())
            {
                var firstUID = "'" + cardholderUIDs.First() + "'";
                firstUID = cardholderUIDs.Skip(1).Aggregate(firstUID, (current, uid) => current + ", '" + uid + "'");

                const string queryFormat = @"SELECT * FROM [dbo].[View_CardholdersByAreas] WHERE (UID IN({0}))";
                var query = String.Format(queryFormat, firstUID);

                result = db.Database.SqlQuery<View_CardholdersByArea>(query).ToList();
            }
            return result;
        }

        /// <summary>
        /// Any failure of the stored procedure is logged and swallowed. When sendTrigger is true,
        /// the trigger still fires with empty data even if the refresh failed.
        /// </summary>
        public void RefreshAreaCount(bool sendTrigger = false)
        {
            try
            {
                using (var db = new RalnonoDatabaseContext())
                    db.Database.ExecuteSqlCommand("SP_RefreshAreaCount");
            }
            catch (Exception ex)
            {
                _logger.Error("RefreshAreaCount exception", ex);
            }

            if (sendTrigger)
            {
                _cardholderAreaTrigger.Fire(new TriggerData { Data = new CardholderAreaTriggerData() });
            }
        }

        /// <summary>
        /// The site area is the root, so its Path is just its name. Renaming it rewrites every
        /// descendant path, then sets both Path and Name to the new value. The same name returns
        /// without writing anything.
        /// </summary>
        public void RenameSiteArea(string newName)
        {
            using (var db = new RalnonoDatabaseContext())
            {
                var a = db.Areas.FirstOrDefault(p => p.UID == Constants.Guids.SiteAreaUID);
                if (a.Name == newName)
                    return;
                // Must run while a.Path still holds the old name, because the children are found
                // by that prefix.
                var updatedAreas = ChangePathForChildren(db, a, newName);
                if (updatedAreas.Any())
                    db.Areas.AddOrUpdate(updatedAreas.ToArray());
                a.Path = newName;
                a.Name = newName;
                db.Areas.AddOrUpdate(a);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// The candidates are Range(2, 30), that is levels 2 to 31. Levels held by other areas of
        /// the same owner site are removed, and the requested area's own level stays in the list.
        /// For example, if other areas hold 2 and 5, the result is 3, 4, 6 and so on up to 31.
        /// </summary>
        public List<byte> GetAvailableApbLevels(Guid areaUID, Guid ownerSiteUID)
        {
            using (var db = new RalnonoDatabaseContext())
            {
                var allAreas = db.Areas.Where(p => p.OwnerSiteUID == ownerSiteUID && p.AntipassbackLevel != 0 && p.AntipassbackLevel != 1).Distinct().ToList();
                var allAvailable = Enumerable.Range(2, 30).ToList();
                allAreas.ForEach(i =>  // reserve levels that are in use
                {
                    if (i.UID != areaUID)
                    {
                        allAvailable.Remove(i.AntipassbackLevel);
                    }
                });

                return new List<byte>(allAvailable.Select(i => (byte)i));
            }
        }

        /// <summary>
        /// Clears global APB through the proxy first, then zeroes ActualAntipassbackLevel for every
        /// cardholder currently inside the area.
        /// </summary>
        public void ClearGlobalApbInArea(Guid areaUID)
        {
            RalnonoServiceLocator.GetProxy<IApbManagerService>("NM", false).ClearGlobalApbInArea(areaUID);

            using (var db = new RalnonoDatabaseContext())
            {
                var query = "UPDATE Cardholders SET ActualAntipassbackLevel = 0 WHERE InsideAreaUID = @areaUid";
                db.Database.ExecuteSqlCommand(query, new SqlParameter("@areaUid", areaUID));
            }
        }

        /// <summary>
        /// The UPDATE sets the level for every cardholder inside the area, not only the listed
        /// ones. The listed UIDs are the ones sent to the APB service afterwards.
        /// </summary>
        public void SetGlobalApbInArea(Guid areaUID, IEnumerable<Guid> cardholderUIDs, byte newApbLevel)
        {
            using (var db = new RalnonoDatabaseContext())
            {
                var query = "UPDATE Cardholders SET ActualAntipassbackLevel = @level WHERE InsideAreaUID = @areaUid";
                db.Database.ExecuteSqlCommand(query, new SqlParameter("@level", newApbLevel), new SqlParameter("@areaUid", areaUID));
            }
            ApbProxy.SendApbLevelToCardholders(cardholderUIDs, areaUID);
        }

        /// <summary>
        /// Looks across all sites, unlike GetAvailableApbLevels. An area that already holds a level
        /// of 2 or more gets that level back. Otherwise the lowest level in 2 to 31 not held by
        /// another area is returned, or null when all 30 are taken. For example, with 2, 3 and 5 in
        /// use it returns 4.
        /// </summary>
        public byte? GetNextAvailableApbLevel(Guid areaUID)
        {
            byte? result;
            var allAreas = new List<Area>();
            using (var db = new RalnonoDatabaseContext())
            {
                allAreas = db.Areas.Where(p => p.AntipassbackLevel != 0 && p.AntipassbackLevel != 1).Distinct().ToList();
                var thisArea = allAreas.FirstOrDefault(p => p.UID == areaUID);

                if (thisArea != null)
                {
                    if (thisArea.AntipassbackLevel != 0)
                        return thisArea.AntipassbackLevel;
                }
                var allAvailable = Enumerable.Range(2, 30).ToList();
                allAreas.ForEach(i =>  // reserve levels that are in use
                {
                    if (i.UID != areaUID)
                    {
                        allAvailable.Remove(i.AntipassbackLevel);
                    }
                });
                if (!allAvailable.Any())
                {
                    return result = null;
                }
                else
                    result = (byte)allAvailable.First();
            }

            return result;
        }
        /// <summary>
        /// Counts the distinct non-zero levels of all other areas, level 1 included, and adds one
        /// when useAPB is true. The result is 31 minus that count. For example, 5 used levels plus
        /// useAPB gives 31 - 6 = 25. A count above 31 logs a warning and returns 0.
        /// </summary>
        public byte GetTotalRemainingNumber(Guid areaUID, bool useAPB)
        {
            int usedLevels;

            using (var db = new RalnonoDatabaseContext())
            {
                usedLevels = db.Areas.Where(q => q.UID != areaUID && q.AntipassbackLevel != 0 )
                               .Select(p => p.AntipassbackLevel)
                               .Distinct()
                               .Count();
            }

            if (useAPB)
            {
                usedLevels++;
            }
            if (usedLevels > 31)
            {
                _logger.Warn(string.Format("Overflow in APB level [{0}]", usedLevels));
                return 0;
            }
            return (byte)(31 - usedLevels);
        }

        /// <summary>
        /// Returns the UID of the first area holding this level. When none does, it logs a warning
        /// and returns the unlocated area's UID. A level of 0 matches any area without a level.
        /// </summary>
        public Guid GetAreaByApbLevel(byte apbLevel)
        {
            Area area;
            using (var db = new RalnonoDatabaseContext())
            {
                area = db.Areas.FirstOrDefault(p => p.AntipassbackLevel == apbLevel);
            }
            if (area == null)
            {
                _logger.Warn(string.Format("Area with APB = {0} NOT FOUND in DATABASE", apbLevel));
                return Area.UnlocatedUID;
            }

            return area.UID;
        }

        /// <summary>
        /// Lists the names of all other areas with a non-zero level, sorted in memory with the
        /// default string order.
        /// </summary>
        public List<string> GetAllUsedApbAreaNames(Guid areaUID)
        {
            List<string> apbNames;
            using (var db = new RalnonoDatabaseContext())
            {
                apbNames = db.Areas.Where(p => p.AntipassbackLevel != 0 && p.UID != areaUID).Select(q => q.Name).ToList();
            }
            var orderedResult = apbNames.OrderBy(p => p).ToList();
            return orderedResult;
        }

        /// <summary>
        /// Each area is saved in its own context and followed by its own audit, refresh and tree
        /// trigger. An error on a later area returns the warning response after the earlier areas
        /// are already saved.
        /// </summary>
        [Catch]
        public ServiceResponse UpdateAreas(IEnumerable<Area> areas, IEnumerable<Reader> readersToRemoveFromArea)
        {
            var response = new ServiceResponse();
            var areasList = new List<Area>();
            var readersUIDs = new List<Guid>();

            var updatedAreas = areas.ToList();
            foreach (var area in updatedAreas)
            {
                int oldAPB;
                // The stored level is read in a separate context before anything changes, so a
                // change of level can be detected.
                using (var db = new RalnonoDatabaseContext())
                    oldAPB = db.Areas.First(p => p.UID == area.UID).AntipassbackLevel;

                using (var db = new RalnonoDatabaseContext())
                {
                    db.Configuration.ProxyCreationEnabled = false;
                    // Sibling names must be unique. The area itself is excluded so it can keep its
                    // own name.
                    if (db.Areas.Any(ar => ar.UID != area.UID && ar.ParentAreaUID == area.ParentAreaUID && ar.Name == area.Name))
                        return GetResponseError(response, area, "AnAreaWithTheName_0_AlreadyExists", "UpdateArea");

                    var newAreaPath = GetPathByName(area);
                    // When a rename changes the path, descendants are rewritten and kept in
                    // areasList for the refresh and tree trigger. area.Path is updated only
                    // afterwards, because ChangePathForChildren matches on the old path.
                    if (newAreaPath != area.Path)
                    {
                        areasList = ChangePathForChildren(db, area, newAreaPath);
                        db.Areas.AddOrUpdate(areasList.ToArray());
                        area.Path = newAreaPath;
                    }
                    // A changed non-zero level that another area already holds is replaced by what
                    // GetNextAvailableApbLevel returns for this area. That method reads the stored
                    // level through a separate context.
                    if (area.AntipassbackLevel != 0 && area.AntipassbackLevel != oldAPB &&
                        db.Areas.Any(p => p.UID != area.UID && p.AntipassbackLevel == area.AntipassbackLevel))
                    {
                        var freeLevel = GetNextAvailableApbLevel(area.UID);
                        if (freeLevel == null)
                            return GetResponseError(response, area, "GAPB_NoMoreAvailableAreaForGlobalAntiPassback", "UpdateArea");
                        area.AntipassbackLevel = freeLevel.Value;
                    }
                    // Readers being removed, then out-readers, then in-readers are upserted. Null
                    // collections contribute nothing.
                    readersUIDs.AddRange(SaveReadersAndCollectUIDs(db, readersToRemoveFromArea));
                    readersUIDs.AddRange(SaveReadersAndCollectUIDs(db, area.OutReaders));
                    readersUIDs.AddRange(SaveReadersAndCollectUIDs(db, area.InReaders));

                    db.Areas.AddOrUpdate(area);
                    db.SaveChanges();
                    // The task reads cardholders through its own context, because the outer
                    // context may already be disposed when it runs.
                    if (area.AntipassbackLevel != 0 && area.AntipassbackLevel != oldAPB)
                    {
                        Task.Run(() =>
                        {
                            List<Guid> uids;
                            using (var taskDb = new RalnonoDatabaseContext())
                                uids = taskDb.Cardholders.Where(p => p.InsideAreaUID == area.UID).Select(q => q.UID).ToList();
                            SetGlobalApbInArea(area.UID, uids, area.AntipassbackLevel);
                            if (UsedOptionClasses.GapbGroup.Instance.UseGAPB.FinalValue)
                                ApbProxy.SendApbLevelToCardholders(uids, area.UID);
                        });
                    }
                    // When the UseGAPB option is on, asks the reader service resolved as "self" to
                    // download the readers of this area.
                    if (UsedOptionClasses.GapbGroup.Instance.UseGAPB.FinalValue)
                    {
                        var proxy = RalnonoServiceLocator.GetProxy<IReaderWebService>("self", false);
                        proxy.DownloadReadersFromArea(area.UID);
                    }
                }
                AuditHelper.AuditCollection(updatedAreas, GetAreaTitle, AuditOperations.Update, updatedAreas.First().OwnerSiteUID,
                                        UserHelper.GetSiteName(updatedAreas.First().OwnerSiteUID));

                AreaCounterManager.Instance.ActivateTimerForCount();

                // Refreshes the edited areas together with any descendants whose paths were
                // rewritten.
                SendRefreshEntities(updatedAreas.Union(areasList).Select(ar => ar.UID).ToList(), typeof(Area), RefreshElementType.Update);
                SendRefreshEntities(readersUIDs, typeof(Entities.Reader), RefreshElementType.Update);
                FireAreaTreeTrigger(AreaTreeChangeType.Edit, area, areasList);
            }

            return response;
        }

        /// <summary>
        /// Moves source under target. The new path is target.Path, the separator, then source.Name.
        /// Children are rewritten before source.Path changes, because they are matched by the old
        /// path. The old parent UID is kept for the relocate trigger. No sibling name check is made
        /// here.
        /// </summary>
        public ServiceResponse UpdateRelocatedAreas(Area source, Area target)
        {
            var response = new ServiceResponse();
            Guid oldParentUid;
            List<Area> childAreas;
            using (var db = new RalnonoDatabaseContext())
            {
                db.Configuration.ProxyCreationEnabled = false;
                oldParentUid = source.ParentAreaUID;
                var newSourcePath = target.Path + Constants.AreaPathSplitChar + source.Name;
                childAreas = ChangePathForChildren(db, source, newSourcePath);

                db.Areas.AddOrUpdate(childAreas.ToArray());

                source.Path = newSourcePath;
                source.ParentAreaUID = target.UID;

                db.Areas.AddOrUpdate(source);
                db.SaveChanges();
            }

            AreaCounterManager.Instance.ActivateTimerForCount();

            AuditHelper.AuditCollection(new List<Area>() { source }, GetAreaTitle, AuditOperations.Update, source.OwnerSiteUID,
                                        UserHelper.GetSiteName(source.OwnerSiteUID));

            FireAreaTreeTrigger(AreaTreeChangeType.Relocate, source, childAreas, oldParentUid);
            SendRefreshEntities(new List<Guid>() { source.UID }, typeof(Area), RefreshElementType.Update);

            return response;
        }

        /// <summary>
        /// Finds every other area whose Path starts with the area's current path plus the
        /// separator, and rewrites that prefix via ReplaceFirst. With · as the separator, renaming
        /// Site·A to Site·X turns child Site·A·B into Site·X·B. The trailing separator stops a
        /// sibling such as Site·AB from matching. The changed entities are returned for the caller
        /// to upsert.
        /// </summary>
        private List<Area> ChangePathForChildren(RalnonoDatabaseContext db, Area area, string currentPath)
        {
            var childPrefix = area.Path + Constants.AreaPathSplitChar;
            var toUpdate = db.Areas.Where(ar => ar.UID != area.UID && ar.Path.StartsWith(childPrefix)).ToList();
            toUpdate.ForEach(c =>
            {
                var newChildPath = c.Path.ReplaceFirst(area.Path, currentPath);
                c.Path = newChildPath;
            });
            return toUpdate;
        }

        /// <summary>
        /// Builds the tree-change payload, including the calling workstation name from the base
        /// class. AreasToUpdate and OldParentUID stay null unless the caller passes them.
        /// </summary>
        private void FireAreaTreeTrigger(AreaTreeChangeType changedType, Area area, List<Area> areas = null, Guid? oldParentUid = null)
        {
            var data = new AreaTreeChangedTriggerData
            {
                AreasToUpdate = areas,
                AreaTreeChangeType = changedType,
                OldParentUID = oldParentUid,
                Area = area,
                WorkStationName = WcfWorkstationName,
            };
            _refreshTreeTrigger.Fire(new TriggerData { Data = data });
        }

        /// <summary>
        /// Used by the audit helper as the display title of each area.
        /// </summary>
        private string GetAreaTitle(Area area)
        {
            return area.Name;
        }

        /// <summary>
        /// Compares the last Path segment with Name. If they differ, that segment is removed from
        /// the end and Name is appended. For example, Path Site·Old with Name New gives Site·New. A
        /// matching name returns Path unchanged.
        /// </summary>
        private string GetPathByName(Area area)
        {
            var pathArray = area.Path.Split(Constants.AreaPathSplitChar);
            var realName = pathArray.Last();
            if (realName == area.Name)
                return area.Path;

            var result = area.Path.RemoveFromEnd(realName) + area.Name;
            return result;
        }

        /// <summary>
        /// Marks the response as a warning, with the message key and the area name as its format
        /// argument. It returns the same instance so callers can return it directly.
        /// </summary>
        private ServiceResponse GetResponseError(ServiceResponse response, Area newArea, string message, string caption)
        {
            response.CaptionFormatString = caption;
            response.ErrorType = ServiceResponseErrorType.Warning;

            var error = new ErrorData
            {
                SenderUid = newArea.UID,
                Message = message,
                ErrorParams = new[] { newArea.Name },
            };

            response.ErrorMessages.Add(error);
            response.ErrorOccurred = true;
            return response;
        }

        /// <summary>
        /// A null list is ignored. Each reader must have Controller.Network loaded, because the
        /// names are read without checks.
        /// </summary>
        private void PrepareReaders(List<Reader> readers)
        {
            if (readers != null)
            {
                foreach (var reader in readers)
                {
                    reader.NetworkName = reader.Controller.Network.Name;
                    reader.ControllerName = reader.Controller.Name;
                }
            }
        }

        /// <summary>
        /// A null input gives an empty list. Security levels from both properties are merged with
        /// Union, which drops repeated references, and upserted before the readers themselves.
        /// Returns the UIDs of all given readers.
        /// </summary>
        private List<Guid> SaveReadersAndCollectUIDs(RalnonoDatabaseContext db, IEnumerable<Reader> readers)
        {
            if (readers == null)
                return new List<Guid>();

            var securityLevels = readers.Where(q => q.SecurityLevel != null).Select(p => p.SecurityLevel).ToList();
            securityLevels = securityLevels.Union(readers.Where(p => p.SecurityLevel1 != null).Select(q => q.SecurityLevel1).ToList()).ToList();

            db.SecurityLevels.AddOrUpdate(securityLevels.ToArray());

            db.Readers.AddOrUpdate(readers.ToArray());
            return readers.Select(t => t.UID).ToList();
        }
    }
}
