/*
 * Refreshes the stored hardware and firmware version strings of connected, non-Galaxy controllers
 * by asking the network monitor service for current values. Only controllers that are forced or
 * fail the refresh check are queried, and both version lookups are made in one batch through a
 * single proxy. Controllers whose values changed are updated in place, cloned and marked modified,
 * then persisted through the controller repository and finally pushed back to the network monitor
 * through a second proxy.
 */
using RALNONO.Common.Dal;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.NetworksAgent.API.Monitor;
using log4net;
using System.Collections.Generic;
using RALNONO.Common.CustomTypes;
using WcfHelper.Common;
using System.Linq;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.CustomTypes.Editable;

namespace RALNONO.Common.Data.Services.Helpers
{
    public static class HardwareFirmwareHelper
    {
        internal static readonly ILog _logger = LogManager.GetLogger(typeof(HardwareFirmwareHelper));
        private static readonly IRepositoryFactory _repositoryFactory = new RepositoryFactory();
        /// <summary>
        /// Each read of this property asks the service locator for a proxy under the key "NM", so
        /// every use must be paired with ReleaseProxy.
        /// </summary>
        private static INetworkMonitor NetworkProxy => RalnonoServiceLocator.GetProxy<INetworkMonitor>("NM");

        public static void CheckAndUpdateHardwareAndFirmwareIfNeeded(IEnumerable<Controller> controllers, bool force = false)
        {
            // A controller qualifies only when connected and not Galaxy, and then only if force is
            // set or the refresh check says its versions are missing or unreliable.
            var controllerToUpdate = controllers.Where(p => p.IsConnected &&
                                                            !p.IsGalaxy &&
                                                            (force || IsControllerHardwareOrFirmwareNeedRefresh(p))).ToList();
            if (!controllerToUpdate.Any())
                return;

            var proxy = NetworkProxy;
            var hardwareVersions = proxy.GetHardwareVersions(controllerToUpdate.Select(p => p.UID));
            var firmwareVersions = proxy.GetFirmware(controllerToUpdate.Select(p => p.UID));
            RalnonoServiceLocator.ReleaseProxy(proxy);

            var controllersWithNewHardwareOrFirmwareValues = new List<Controller>();

            foreach (var controller in controllerToUpdate)
            {
                // The returned lookups are indexed by UID, and a controller is skipped only when
                // both its hardware and firmware strings already match.
                if (controller.HardwareVersion == hardwareVersions[controller.UID] && controller.FirmwareVersion == firmwareVersions[controller.UID])
                    continue;
                // The caller's controller objects are changed in place here, so they hold the new
                // values even before anything is saved.
                controller.HardwareVersion = hardwareVersions[controller.UID];
                controller.FirmwareVersion = firmwareVersions[controller.UID];
                // The badge length limit is recomputed from the new hardware version so it stays
                // consistent with it.
                controller.IsBadgeLengthLimited = Controller.IsControllerLimited(controller.HardwareVersion);
                // The modified clones, not the originals, are what get written to the repository
                // and sent to the monitor below.
                var clone = Cloner.Clone(controller);
                clone.MarkAsModified();
                controllersWithNewHardwareOrFirmwareValues.Add(clone);
            }

            if (controllersWithNewHardwareOrFirmwareValues.NotAny())
                return;

            using (var repository = _repositoryFactory.CreateControllerRepository())
            {
                foreach (var controller in controllersWithNewHardwareOrFirmwareValues)
                {
                    repository.UpdateHardwareAndFirmwareVersion(controller.UID, controller.HardwareVersion, controller.FirmwareVersion);
                }
            }

            // A new proxy is taken because the first one was already released after the version
            // queries.
            proxy = NetworkProxy;
            foreach (var controller in controllersWithNewHardwareOrFirmwareValues)
            {
                proxy.UpdateHardwareAndFirmwareVersion(controller.UID, controller.HardwareVersion, controller.FirmwareVersion);
            }
            RalnonoServiceLocator.ReleaseProxy(proxy);
        }

        /// <summary>
        /// Returns true when either version is null, empty or the placeholder "ReadingAsStatus", or
        /// when a FullControllerInfo reports a DetectedType equal to byte.MaxValue (255).
        /// </summary>
        private static bool IsControllerHardwareOrFirmwareNeedRefresh(Controller controller)
        {
            if (string.IsNullOrEmpty(controller.HardwareVersion) ||
                string.IsNullOrEmpty(controller.FirmwareVersion) ||
                controller.FirmwareVersion == "ReadingAsStatus" || 
                controller.HardwareVersion == "ReadingAsStatus")
                return true;
            var fullControllerInfo = controller as FullControllerInfo;
            return fullControllerInfo != null && (int)fullControllerInfo.DetectedType == (int)byte.MaxValue;
        }
    }
}
