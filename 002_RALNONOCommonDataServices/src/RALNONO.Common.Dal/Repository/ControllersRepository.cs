/*
 * Reads and updates controllers through a static cache keyed by UID. Because the cache is static,
 * every instance of this repository shares it. GetController serves from the cache and falls back
 * to the database through RefreshController. Each status or version update goes through Change,
 * which saves the stored rows first and then applies the same edit to the copies already cached.
 * Controllers that are not cached stay uncached after an update. RefreshControllers and
 * UpdateAllIncludingFlags reload cached entries from the database.
 */
using RALNONO.Common;
using RALNONO.Common.Collective.Enums;
using System.Collections.Concurrent;
using System.Linq;
using System.Collections.Generic;
using System;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class ControllersRepository : RepositoryBase<Controller>, IControllersRepository
    {

        /// <summary>The controllers read so far, kept between repositories until refreshed.</summary>
        private static readonly ConcurrentDictionary<Guid, Controller> _cache = new ConcurrentDictionary<Guid, Controller>();

        /// <summary>
        /// With reload false, a cache hit never touches the database. Otherwise the row is read
        /// again, and the result is null when no controller has that UID.
        /// </summary>
        public Controller GetController(Guid controller, bool reload = false)
        {
            if (!reload && _cache.TryGetValue(controller, out var cached))
            {
                return cached;
            }

            // A missing row removes any stale cache entry, so the lookup below then returns null.
            RefreshController(controller);
            return _cache.TryGetValue(controller, out var read) ? read : null;
        }

        public IEnumerable<Controller> GetControllers(IEnumerable<Guid> controllerUIDs)
        {
            // Issues one query for each UID that is not cached yet. UIDs with no stored controller
            // are dropped from the result instead of giving nulls.
            return controllerUIDs.Select(p => GetController(p)).Where(p => p != null).ToList();
        }

        public void RefreshControllers(IEnumerable<Guid> uids)
        {
            var list = uids.ToList();
            // One query loads every requested controller. UIDs that are not found keep whatever
            // cache entry they had, unlike RefreshController, which removes it.
            foreach (var controller in Query(p => list.Contains(p.UID)))
            {
                _cache[controller.UID] = controller;
            }
        }

        public void RefreshController(Guid controllerUID)
        {
            var controller = Query(p => p.UID == controllerUID).FirstOrDefault();
            if (controller == null)
            {
                // Drops the entry so that a deleted controller is no longer served from the cache.
                _cache.TryRemove(controllerUID, out _);
                return;
            }

            _cache[controllerUID] = controller;
        }

        public void UpdateControllerConnectivity(Guid controllerUID, bool isConnected)
        {
            // Like every update below, it writes the row and then, only if the controller is
            // already cached, the cached copy.
            Change(new[] { controllerUID }, p => p.IsConnected = isConnected);
        }

        public void UpdateControllerPendingFlags(Guid controllerUID, Pendings pendings, bool fullInitRequired)
        {
            Change(new[] { controllerUID }, p =>
            {
                // The flags are stored as the enum's integer value.
                p.PendingMessages = (int)pendings;
                p.FullInitRequired = fullInitRequired;
            });
        }

        public void UpdateAllIncludingFlags(IEnumerable<Controller> entities)
        {
            // Reloads the saved controllers into the cache afterwards, so cached copies match the
            // stored rows. The entities sequence is enumerated again here.
            UpdateAll(entities, true);
            RefreshControllers(entities.Select(p => p.UID));
        }

        public void UpdateUpdateStatuses(IEnumerable<Guid> uids, UpdateStatusType status)
        {
            // The enum is stored as a byte. When uids is empty, no row changes, though SaveChanges
            // still runs.
            Change(uids, p => p.UpdateStatus = (byte)status);
        }

        public void UpdateTaskAndUpdateStatus(IEnumerable<Guid> uids, UpdateStatusType updateStatus, ControllerTaskStatus taskStatus)
        {
            Change(uids, p =>
            {
                p.UpdateStatus = (byte)updateStatus;
                p.TaskStatus = (byte)taskStatus;
            });
        }

        public void UpdateHardwareAndFirmwareVersion(Guid controllerUID, string hardwareVersion, string firmwareVersion)
        {
            Change(new[] { controllerUID }, p =>
            {
                p.HardwareVersion = hardwareVersion;
                p.FirmwareVersion = firmwareVersion;
            });
        }

        public void UpdateStatusInController(Guid controllerUID, UpdateStatusType updateStatus, ControllerTaskStatus controllerTaskStatus, bool fullInit)
        {
            Change(new[] { controllerUID }, p =>
            {
                p.UpdateStatus = (byte)updateStatus;
                p.TaskStatus = (byte)controllerTaskStatus;
                p.FullInitRequired = fullInit;
            });
        }

        public void UpdateAllControllerStatuses(IList<Controller> controllers)
        {
            // Each controller gets its own query and SaveChanges. For example, three controllers
            // cost three round trips of each.
            foreach (var controller in controllers)
            {
                // The status comes from the passed object and is applied to the stored row and the
                // cached copy alike.
                var status = controller.Status;
                Change(new[] { controller.UID }, p => p.Status = status);
            }
        }

        public void UpdateActivityStatusForControllers(IEnumerable<Guid> controllerUIDs, ControllerStatus controllerStatus)
        {
            // One Change call sets the same status on every listed controller.
            Change(controllerUIDs, p => p.Status = (byte)controllerStatus);
        }

        /// <summary>Empties the communication synchronisation rows of the given server.</summary>
        public void EmptyComSyncTable(int number = 1)
        {
            // Raw delete that runs at once. Without an argument, only the rows numbered 1 are
            // removed.
            Context.Database.ExecuteSqlCommand("DELETE FROM [ComSync] WHERE [Number] = {0}", number);
        }

        /// <summary>Applies the change to the stored controllers and to the cached ones.</summary>
        private void Change(IEnumerable<Guid> uids, Action<Controller> change)
        {
            // Materialised once so that the database filter and the cache loop below see the same
            // UIDs.
            var list = uids.ToList();
            // Loads all the matching rows in one query, which becomes a SQL IN over the list.
            var controllers = Set.Where(p => list.Contains(p.UID)).ToList();
            controllers.ForEach(change);
            // One save covers every changed controller. If it throws, the cache loop below does
            // not run, so the cache keeps its old values.
            Context.SaveChanges();
            // Only UIDs already in the cache are edited there. Nothing is added to the cache.
            foreach (var uid in list)
            {
                if (_cache.TryGetValue(uid, out var cached))
                {
                    change(cached);
                }
            }
        }
    }
}
