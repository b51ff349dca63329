/*
 * A PostSharp boundary aspect: OnEntry starts a stopwatch and keeps it in the per-call
 * MethodExecutionTag, and OnExit reads it back to log the elapsed milliseconds at debug level.
 */
using System.Diagnostics;
using log4net;
using PostSharp.Aspects;

namespace RALNONO.Common.Data.Services.Helpers
{
    /// <summary>Logs how long the marked method ran.</summary>
    public class MeasureAttribute : OnMethodBoundaryAspect
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(MeasureAttribute));

        public override void OnEntry(MethodExecutionArgs args)
        {
            args.MethodExecutionTag = Stopwatch.StartNew();
        }

        public override void OnExit(MethodExecutionArgs args)
        {
            // The type check skips the log when the tag holds no stopwatch.
            if (args.MethodExecutionTag is Stopwatch stopwatch)
            {
                _logger.DebugFormat("{0} ran in {1} ms", args.Method?.Name, stopwatch.ElapsedMilliseconds);
            }
        }
    }
}
