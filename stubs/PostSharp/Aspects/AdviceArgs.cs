// Stand-in for the PostSharp library (a compile-time weaver): plain types only, nothing is woven.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace PostSharp.Aspects
{
    public class AdviceArgs
    {
        public AdviceArgs(object instance)
        {
            Instance = instance;
        }

        /// <summary>The object whose method runs; null for a static method.</summary>
        public object Instance { get; set; }
    }

    /// <summary>What an OnMethodBoundaryAspect sees of a call, and how it steers the call's end.</summary>
    public class MethodExecutionArgs : AdviceArgs
    {
        public MethodExecutionArgs(object instance, Arguments arguments) : base(instance)
        {
            Arguments = arguments ?? Arguments.Empty;
        }

        public MethodBase Method { get; set; }

        public Arguments Arguments { get; private set; }

        public Exception Exception { get; set; }

        public object ReturnValue { get; set; }

        public FlowBehavior FlowBehavior { get; set; }

        /// <summary>State an aspect keeps from OnEntry to its later advices of the same call.</summary>
        public object MethodExecutionTag { get; set; }
    }

    /// <summary>What a MethodInterceptionAspect sees of a call.</summary>
    public class MethodInterceptionArgs : AdviceArgs
    {
        public MethodInterceptionArgs(object instance, MethodBase method, Arguments arguments) : base(instance)
        {
            Method = method;
            Arguments = arguments ?? Arguments.Empty;
        }

        public MethodBase Method { get; private set; }

        public Arguments Arguments { get; private set; }

        public object ReturnValue { get; set; }

        /// <summary>Runs the intercepted method with the current arguments and keeps its result.</summary>
        public void Proceed()
        {
            try
            {
                ReturnValue = Method.Invoke(Instance, Arguments.ToArray());
            }
            catch (TargetInvocationException ex) when (ex.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
        }
    }

    /// <summary>How the call goes on once an advice returns.</summary>
    public enum FlowBehavior
    {
        Default,
        Continue,
        RethrowException,
        Return,
        ThrowException
    }

    /// <summary>The arguments of a call, in order.</summary>
    public class Arguments : IEnumerable<object>
    {
        public static readonly Arguments Empty = new Arguments(new object[0]);

        private readonly object[] _values;

        public Arguments(params object[] values)
        {
            _values = values ?? new object[0];
        }

        public virtual int Count => _values.Length;

        public virtual object this[int index]
        {
            get => _values[index];
            set => _values[index] = value;
        }

        public virtual object[] ToArray()
        {
            return (object[])_values.Clone();
        }

        public IEnumerator<object> GetEnumerator()
        {
            return ToArray().AsEnumerable().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>What the weaver knows of an aspect when it applies it.</summary>
    public class AspectInfo
    {
    }

    /// <summary>An aspect that gets one instance for each object it is applied to.</summary>
    public interface IInstanceScopedAspect
    {
        object CreateInstance(AdviceArgs adviceArgs);

        void RuntimeInitializeInstance();
    }
}
