/*
 * Disposes a task only once it has completed, and reports whether disposal happened.
 */
using System;
using System.Threading.Tasks;

namespace RALNONO.Common.Extention
{
    public static class TaskExtensions
    {
        public static bool TryDispose(this Task source, bool shouldMarkExceptionsHandled = true)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            try
            {
                if (source.IsCompleted)
                {
                    // When requested, every inner exception is marked handled through Flatten and
                    // a Handle that returns true, so a faulted task's exception is observed before
                    // disposal.
                    if (shouldMarkExceptionsHandled && source.Exception != null)
                    {
                        source.Exception.Flatten().Handle(x => true);
                    }
                    source.Dispose();

                    return true;
                }
            }
            catch (Exception) /*InnerException for canceled tasks*/
            {
            }

            // Reached when the task is still running or when the try block threw.
            return false;
        }
    }

}
