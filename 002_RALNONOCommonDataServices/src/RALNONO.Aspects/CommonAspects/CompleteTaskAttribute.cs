/*
 * A PostSharp boundary aspect that logs, at info level, the declaring class and first argument on
 * entry, and the same text with the exception at error level on failure; the exception still
 * propagates.
 */
using System;
using log4net;
using PostSharp.Aspects;

namespace RALNONO.Aspects.CommonAspects
{
    /// <summary>Logs the completion of an action task and its failure.</summary>
    [Serializable]
    public class CompleteTaskAttribute : OnMethodBoundaryAspect
    {
        [NonSerialized]
        private static readonly ILog _logger = LogManager.GetLogger(typeof(CompleteTaskAttribute));

        public override void OnEntry(MethodExecutionArgs args)
        {
            // A method without arguments logs an empty gap where the task would be.
            _logger.Info($"{args.Method?.DeclaringType?.Name}: completing task {(args.Arguments.Count > 0 ? args.Arguments[0] : null)}");
        }

        public override void OnException(MethodExecutionArgs args)
        {
            _logger.Error($"{args.Method?.DeclaringType?.Name}: completing task {(args.Arguments.Count > 0 ? args.Arguments[0] : null)} failed", args.Exception);
        }
    }
}
