using System;
using log4net;
using PostSharp.Aspects;

namespace RALNONO.Aspects
{
    /// <summary>
    /// Marks a method that sends an operation on entities of EntityType to the network agent; the
    /// operation's start and failure are logged.
    /// </summary>
    [Serializable]
    public class NadOperationAttribute : OnMethodBoundaryAspect
    {
        [NonSerialized]
        private static readonly ILog _logger = LogManager.GetLogger(typeof(NadOperationAttribute));

        public NadOperationAttribute(Type entityType)
        {
            EntityType = entityType;
        }

        public Type EntityType { get; private set; }

        public override void OnEntry(MethodExecutionArgs args)
        {
            _logger.Debug($"NAD operation {args.Method?.Name} on {EntityType?.Name}");
        }

        public override void OnException(MethodExecutionArgs args)
        {
            _logger.Error($"NAD operation {args.Method?.Name} on {EntityType?.Name} failed", args.Exception);
        }
    }
}
