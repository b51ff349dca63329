using RALNONO.Server.API.Interface.Entities.Enums;

namespace RALNONO.Server.API.Interface.Entities
{
    /// <summary>
    /// The controller update statuses that the Server API tests against.
    /// </summary>
    public static class Am8ControllerFirmwareUpdateStatus
    {
        /// <summary>
        /// No update under way: the controller may be initialized.
        /// </summary>
        public const API_UpdateStatusType Init = API_UpdateStatusType.None;
    }
}
