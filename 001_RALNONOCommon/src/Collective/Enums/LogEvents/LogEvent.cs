namespace RALNONO.Common.Collective.Enums.LogEvents
{
    /// <summary>What a general event of the journal records about the operation it logs.</summary>
    public static class LogEvent
    {
        /// <summary>The kind of operation that a general event logs.</summary>
        public enum LogEventOperationSubType : byte
        {
            Trivial,
            Restore
        }
    }

    /// <summary>The kind of operation that a general event logs (the values of LogEvent.LogEventOperationSubType).</summary>
    public enum OperationSubType : byte
    {
        Trivial = LogEvent.LogEventOperationSubType.Trivial,
        Restore = LogEvent.LogEventOperationSubType.Restore
    }
}
