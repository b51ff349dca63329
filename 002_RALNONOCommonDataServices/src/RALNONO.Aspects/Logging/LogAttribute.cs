using System;
using System.Linq;
using log4net;
using PostSharp.Aspects;

namespace RALNONO.Aspects.Logging
{
    /// <summary>When a method's call is logged.</summary>
    public enum LogBehavior
    {
        /// <summary>Every call, with its arguments and its result.</summary>
        LogAlways,
        /// <summary>Only a call that throws.</summary>
        LogOnException,
        /// <summary>A call that throws, or whose result reports an error.</summary>
        LogOnError
    }

    /// <summary>Logs a method's calls through log4net, as LogBehavior says.</summary>
    [Serializable]
    public class LogAttribute : OnMethodBoundaryAspect
    {
        public LogAttribute() : this(LogBehavior.LogAlways)
        {
        }

        public LogAttribute(LogBehavior logBehavior)
        {
            LogBehavior = logBehavior;
        }

        public LogBehavior LogBehavior { get; set; }

        /// <summary>Leaves the result out of the log.</summary>
        public bool HideReturnValue { get; set; }

        public override void OnEntry(MethodExecutionArgs args)
        {
            if (LogBehavior == LogBehavior.LogAlways)
            {
                Logger(args).Debug($"{args.Method?.Name}({string.Join(", ", args.Arguments.Select(a => a ?? "null"))})");
            }
        }

        public override void OnSuccess(MethodExecutionArgs args)
        {
            var failed = args.ReturnValue is RALNONO.Common.Collective.Services.ServiceResponse response && response.ErrorOccurred;
            if (LogBehavior == LogBehavior.LogAlways || (LogBehavior == LogBehavior.LogOnError && failed))
            {
                var result = HideReturnValue ? string.Empty : $" = {args.ReturnValue ?? "null"}";
                Logger(args).Info($"{args.Method?.Name} ended{(failed ? " with errors" : string.Empty)}{result}");
            }
        }

        public override void OnException(MethodExecutionArgs args)
        {
            Logger(args).Error($"{args.Method?.Name} failed", args.Exception);
        }

        private static ILog Logger(MethodExecutionArgs args)
        {
            return LogManager.GetLogger(args.Method?.DeclaringType ?? typeof(LogAttribute));
        }
    }
}
