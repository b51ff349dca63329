namespace RALNONO.Common.Entities
{
    /// <summary>
    /// Unknown is zero, so an uninitialised status reads as Unknown.
    /// </summary>
    public enum DeleteJobStatus
    {
        Unknown = 0, Failed = 1, DeletedFromController = 2, CantDeletedFromController = 3, Success = 4, NoNeed = 5, ControllerNotConnected = 6, ControllerNotActive = 7,
        // The names the card service reads the job results under.
        DeviceIsNotBusy = Success, DisconnectedDevice = ControllerNotConnected, DeactivatedDevice = ControllerNotActive
    }
}
