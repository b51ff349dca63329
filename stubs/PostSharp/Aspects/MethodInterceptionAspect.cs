// Stand-in for the PostSharp library (a compile-time weaver): plain types only, nothing is woven.
using System;
using PostSharp.Extensibility;

namespace PostSharp.Aspects
{
    /// <summary>
    /// Base of the aspects that take the place of a method's call; OnInvoke decides when the method
    /// runs (args.Proceed()).
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = true)]
    [MulticastAttributeUsage(MulticastTargets.Method)]
    public abstract class MethodInterceptionAspect : Attribute
    {
        public virtual void OnInvoke(MethodInterceptionArgs args)
        {
            args.Proceed();
        }
    }
}
