using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using log4net;
using PostSharp.Aspects;

namespace RALNONO.Aspects.CommonAspects
{
    /// <summary>
    /// Runs a failed method again, up to MaxRetries times with DelayMilliseconds between runs. A
    /// retry that succeeds ends the call with its result (FlowBehavior.Return); when every retry
    /// fails, the last exception is thrown (FlowBehavior.ThrowException). With TimeoutMilliseconds
    /// above 0, no retry starts once that time has passed since the first failure.
    /// </summary>
    [Serializable]
    public class RetryAspect : OnMethodBoundaryAspect
    {
        [NonSerialized]
        private static readonly ILog _logger = LogManager.GetLogger(typeof(RetryAspect));

        /// <summary>
        /// Above zero while this thread runs a retry; a failure inside it goes back to the retry
        /// loop instead of starting a retry of its own.
        /// </summary>
        [ThreadStatic]
        private static int _retryDepth;

        public RetryAspect() : this(3, 1000)
        {
        }

        public RetryAspect(int maxRetries) : this(maxRetries, 1000)
        {
        }

        public RetryAspect(int maxRetries, int delayMilliseconds)
        {
            MaxRetries = maxRetries;
            DelayMilliseconds = delayMilliseconds;
        }

        public int MaxRetries { get; set; }

        public int DelayMilliseconds { get; set; }

        public int TimeoutMilliseconds { get; set; }

        public override void OnEntry(MethodExecutionArgs args)
        {
            args.FlowBehavior = FlowBehavior.Continue;
        }

        public override void OnException(MethodExecutionArgs args)
        {
            if (_retryDepth > 0 || args.Method == null)
            {
                args.FlowBehavior = FlowBehavior.RethrowException;
                return;
            }

            var lastException = args.Exception;
            var elapsed = Stopwatch.StartNew();
            _retryDepth++;
            try
            {
                for (var attempt = 1; attempt <= MaxRetries; attempt++)
                {
                    if (TimeoutMilliseconds > 0 && elapsed.ElapsedMilliseconds >= TimeoutMilliseconds)
                    {
                        break;
                    }

                    _logger.Warn($"{args.Method.DeclaringType?.Name}.{args.Method.Name} failed, retry {attempt} of {MaxRetries} in {DelayMilliseconds} ms", lastException);
                    if (DelayMilliseconds > 0)
                    {
                        Thread.Sleep(DelayMilliseconds);
                    }

                    try
                    {
                        args.ReturnValue = args.Method.Invoke(args.Instance, args.Arguments.ToArray());
                        args.FlowBehavior = FlowBehavior.Return;
                        return;
                    }
                    catch (TargetInvocationException ex)
                    {
                        lastException = ex.InnerException ?? ex;
                    }
                }
            }
            finally
            {
                _retryDepth--;
            }

            _logger.Error($"{args.Method.DeclaringType?.Name}.{args.Method.Name} failed after its retries", lastException);
            args.Exception = lastException;
            args.FlowBehavior = FlowBehavior.ThrowException;
        }
    }
}
