/*
 * Stores an exception message, stack trace, process name and timestamp, all filled in one call to
 * Fill.
 */
using System;
namespace RALNONO.Common.CustomTypes.TriggerData
{
    public class ManagedExceptionTriggerData
    {
        public void Fill(string message, string stack, string processName)
        {
            // DateTime.Now gives local time, taken when Fill runs rather than when the object is
            // created.
            TimeStamp = DateTime.Now;
            StackTrace = stack;
            Message = message;
            ProcessName = processName;
        }

        public DateTime TimeStamp { get; set; }

        public string Message { get; set; }

        public string StackTrace { get; set; }

        public string ProcessName { get; set; }
    }
}
