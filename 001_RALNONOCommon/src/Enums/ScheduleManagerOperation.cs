namespace RALNONO.Common.Enums
{
    /// <summary>
    /// Implicit values 0 and 1; reordering changes their meaning.
    /// </summary>
    public enum ScheduleManagerOperation
    {
        CompletefDeleteOfScheduledReaders, CompleteDeleteOfScheduledMags
    }
}
