/*
 * Two PostSharp boundary aspects that only log. TriggerActivityAttribute logs each call at debug
 * level and each failure at error level, under a logger named for the marked method's own class.
 * HolidaySuperTaskCompletedAspect logs to its own logger on success and on failure, and names the
 * task by the method's first argument. Neither aspect changes the method's result or stops an
 * exception.
 */
using System;
using log4net;
using PostSharp.Aspects;

namespace RALNONO.Aspects.Activity.Aspects
{
    /// <summary>Logs the activity of a service's methods: each call and each failure.</summary>
    [Serializable]
    public class TriggerActivityAttribute : OnMethodBoundaryAspect
    {
        public override void OnEntry(MethodExecutionArgs args)
        {
            Logger(args).Debug($"Activity: {args.Method?.Name}");
        }

        public override void OnException(MethodExecutionArgs args)
        {
            Logger(args).Error($"Activity: {args.Method?.Name} failed", args.Exception);
        }

        /// <summary>
        /// The logger is looked up per call from the declaring type, so log filters per service
        /// apply; it falls back to this aspect's type when no method is known.
        /// </summary>
        private static ILog Logger(MethodExecutionArgs args)
        {
            return LogManager.GetLogger(args.Method?.DeclaringType ?? typeof(TriggerActivityAttribute));
        }
    }

    /// <summary>Logs the end of a holiday task's completion, or its failure.</summary>
    [Serializable]
    public class HolidaySuperTaskCompletedAspect : OnMethodBoundaryAspect
    {
        [NonSerialized]
        private static readonly ILog _logger = LogManager.GetLogger(typeof(HolidaySuperTaskCompletedAspect));

        public override void OnSuccess(MethodExecutionArgs args)
        {
            // With no arguments the interpolated null prints as nothing, giving "Holiday task
            // completed".
            _logger.Info($"Holiday task {(args.Arguments.Count > 0 ? args.Arguments[0] : null)} completed");
        }

        public override void OnException(MethodExecutionArgs args)
        {
            _logger.Error($"Holiday task {(args.Arguments.Count > 0 ? args.Arguments[0] : null)} failed to complete", args.Exception);
        }
    }
}
