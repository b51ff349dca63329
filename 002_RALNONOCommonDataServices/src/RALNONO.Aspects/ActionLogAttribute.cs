/*
 * A PostSharp boundary aspect that carries the ActionTaskType passed to its constructor. Each
 * entry into a marked method is logged at info level with that type and the method name. An
 * exception is logged at error level with the exception attached, and the method's flow is left
 * unchanged.
 */
using System;
using log4net;
using PostSharp.Aspects;
using RALNONO.Common.Collective.Enums;

namespace RALNONO.Aspects
{
    /// <summary>Logs the start and the failure of a method that starts an action task.</summary>
    [Serializable]
    public class ActionLogAttribute : OnMethodBoundaryAspect
    {
        [NonSerialized]
        private static readonly ILog _logger = LogManager.GetLogger(typeof(ActionLogAttribute));

        public ActionLogAttribute(ActionTaskType actionTaskType)
        {
            ActionTaskType = actionTaskType;
        }

        public ActionTaskType ActionTaskType { get; private set; }

        public override void OnEntry(MethodExecutionArgs args)
        {
            _logger.Info($"Action {ActionTaskType}: {args.Method?.Name}");
        }

        public override void OnException(MethodExecutionArgs args)
        {
            _logger.Error($"Action {ActionTaskType}: {args.Method?.Name} failed", args.Exception);
        }
    }
}
