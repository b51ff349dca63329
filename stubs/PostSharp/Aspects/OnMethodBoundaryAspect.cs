// Stand-in for the PostSharp library (a compile-time weaver): plain types only, nothing is woven.
using System;
using System.Reflection;
using PostSharp.Extensibility;

namespace PostSharp.Aspects
{
    /// <summary>
    /// Base of the aspects that run around a method. Without weaving, the advices run only where
    /// code calls them directly.
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property, AllowMultiple = true)]
    [MulticastAttributeUsage(MulticastTargets.Method)]
    public abstract class OnMethodBoundaryAspect : Attribute
    {
        public virtual void CompileTimeInitialize(MethodBase method, AspectInfo aspectInfo)
        {
        }

        public virtual void OnEntry(MethodExecutionArgs args)
        {
        }

        public virtual void OnSuccess(MethodExecutionArgs args)
        {
        }

        public virtual void OnException(MethodExecutionArgs args)
        {
        }

        public virtual void OnExit(MethodExecutionArgs args)
        {
        }
    }
}
