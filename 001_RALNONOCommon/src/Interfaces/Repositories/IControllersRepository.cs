/*
 * Controller storage with loading by identifier or by set, refreshes, and targeted updates of
 * connectivity, pending flags, update and task statuses, versions and activity, plus emptying a
 * ComSync table.
 */
using System;
using System.Collections.Generic;
using RALNONO.Common.Entities;
using RALNONO.Common.Collective.Enums;

namespace RALNONO.Common.Interfaces.Repositories
{
    public interface IControllersRepository : IRepository<Controller>
    {
        /// <summary>
        /// reload is optional and false unless passed.
        /// </summary>
        Controller GetController(Guid controller, bool reload = false);
        void RefreshControllers(IEnumerable<Guid> uids);
        void RefreshController(Guid controllerUID);
        void UpdateControllerConnectivity(Guid controllerUID, bool isConnected);
        void UpdateControllerPendingFlags(Guid controllerUID, Pendings pendings, bool fullInitRequired);
        void UpdateAllIncludingFlags(IEnumerable<Controller> entities);
        void UpdateUpdateStatuses(IEnumerable<Guid> uids, UpdateStatusType status);
        void UpdateTaskAndUpdateStatus(IEnumerable<Guid> uids, UpdateStatusType updateStatus, ControllerTaskStatus taskStatus);
        void UpdateHardwareAndFirmwareVersion(Guid controllerUID, string hardwareVersion, string firmwareVersion);
        /// <summary>
        /// Sets update and task status together with the full-init flag in one call for a single
        /// controller, where the update above works on many.
        /// </summary>
        void UpdateStatusInController(Guid controllerUID, UpdateStatusType updateStatus, ControllerTaskStatus controllerTaskStatus, bool fullInit);
        void UpdateAllControllerStatuses(IList<Controller> controllers);
        void UpdateActivityStatusForControllers(IEnumerable<Guid> controllerUIDs, ControllerStatus controllerStatus);
        /// <summary>
        /// number is optional and 1 unless passed.
        /// </summary>
        void EmptyComSyncTable(int number = 1);
        IEnumerable<Controller> GetControllers(IEnumerable<Guid> controllerUIDs);
    }

}
