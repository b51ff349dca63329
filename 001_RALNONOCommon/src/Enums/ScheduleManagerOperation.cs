namespace RALNONO.Common.Enums
{
    /// <summary>
    /// Implicit values 0 and 1; reordering changes their meaning.
    /// </summary>
    public enum ScheduleManagerOperation
    {
        CompletefDeleteOfScheduledReaders, CompleteDeleteOfScheduledMags,
        // The names the server and the scheduled services read: the additional readers' operation
        // is their deletion, the groups' one the end of their valid time.
        AdditionalReader = CompletefDeleteOfScheduledReaders, Delete = CompletefDeleteOfScheduledReaders,
        ValidTimeExpired = CompleteDeleteOfScheduledMags
    }
}
