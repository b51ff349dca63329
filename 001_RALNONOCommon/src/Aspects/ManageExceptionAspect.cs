/*
 * Logs exceptions from the methods it wraps at the chosen severity, can fire a
 * ManagedExceptionTrigger carrying the message, stack trace and process name, and then either
 * rethrows or makes the method return its return type's default. OnEntry runs before the method
 * body on each call and reads the mask flag from any AspectMethodArgument among the arguments;
 * OnException uses that flag and then clears it. By default nothing is rethrown, no trigger fires
 * and logging is at Fatal.
 */
using RALNONO.Aspects.Arguments;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.CustomTypes;
using RALNONO.Common.CustomTypes.Enums;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Triggers;
using log4net;
using PostSharp.Aspects;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Extentions;
using RxTriggers.SignalR.Common.Interfaces;
using RxTriggers.SignalR.Common.Triggers;
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Reflection;

namespace RALNONO.Common.Aspects
{
    [Serializable]
    public class ManageExceptionAspect : OnMethodBoundaryAspect, IInstanceScopedAspect
    {
        /// <summary>
        /// Static, so every aspect instance fires its exception messages through this one trigger.
        /// </summary>
        [NonSerialized]
        private static readonly ITrigger _exceptionTrigger = TriggersCenter.GetTriggerByType(typeof(ManagedExceptionTrigger), true);

        [NonSerialized]
        private static readonly ILog _logger = LogManager.GetLogger(typeof(ManageExceptionAspect));

        public ManageExceptionAspect()
        {
            RethrowException = false;
            SendMessageForException = false;
            LogSeverity = LogSeverityType.Critical;
        }

        /// <summary>
        /// Set per call from an AspectMethodArgument; while true it keeps the trigger from firing
        /// for that call's exception.
        /// </summary>
        protected bool MaskThrowMessage { get; set; }

        public bool RethrowException { get; set; }

        public bool SendMessageForException { get; set; }

        public LogSeverityType LogSeverity { get; set; }

        public sealed override void OnEntry(MethodExecutionArgs args)
        {
            args.MethodExecutionTag = args.Arguments;

            // If several AspectMethodArgument values are passed, the last one's flag wins.
            foreach (var argument in args.Arguments)
            {
                if (argument is AspectMethodArgument)
                {
                    MaskThrowMessage = (argument as AspectMethodArgument).MaskThrowMessage;
                }
            }

            args.FlowBehavior = FlowBehavior.Continue;
        }

        public sealed override void OnException(MethodExecutionArgs args)
        {
            var exception = args.Exception;

            // None logs nothing, and Critical maps to log4net's Fatal level.
            switch (LogSeverity)
            {
                case LogSeverityType.None: break;
                case LogSeverityType.Debug: _logger.Debug("ASPECT Exception catched", exception); break;
                case LogSeverityType.Info: _logger.Info("ASPECT Exception catched", exception); break;
                case LogSeverityType.Warning: _logger.Warn("ASPECT Exception catched", exception); break;
                case LogSeverityType.Error: _logger.Error("ASPECT Exception catched ", exception); break;
                case LogSeverityType.Critical: _logger.Fatal("FATAL  Exception catched", exception); break;
            }

            if (SendMessageForException && !MaskThrowMessage)
            {
                var processName = Process.GetCurrentProcess().ProcessName;

                var data = new ManagedExceptionTriggerData();
                data.Fill(args.Exception.Message, args.Exception.StackTrace, processName);
                _exceptionTrigger.Fire(new TriggerData() { Data = data });
            }

            // Cleared after each handled exception so a masked call does not suppress messages for
            // later calls on the same aspect instance.
            MaskThrowMessage = false;

            if (RethrowException)
            {
                args.FlowBehavior = FlowBehavior.RethrowException;
                return;
            }

            // The default comes from the method's return type: a reference type yields null and a
            // value type its zero value.
            var methodInfo = args.Method as MethodInfo;
            // Void methods give null here, so their ReturnValue is null.
            var sender = methodInfo != null && methodInfo.ReturnType != typeof(void) ? methodInfo.ReturnType : null;

            args.ReturnValue = sender != null ? GetDefault(sender) : null;
            // Return ends the method normally so the caller receives the default instead of the
            // exception.
            args.FlowBehavior = FlowBehavior.Return;
        }

        /// <summary>
        /// Gives each target instance its own copy, so the mask flag is not shared between
        /// instances.
        /// </summary>
        public object CreateInstance(AdviceArgs adviceArgs)
        {
            return MemberwiseClone();
        }

        public void RuntimeInitializeInstance()
        {
        }

        private object GetDefault(Type type)
        {
            if (type.IsByRef)
                return null;

            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }
    }
}
