// Stand-in for the PostSharp library (a compile-time weaver): plain types only, nothing is woven.
using System;

namespace PostSharp.Patterns.Caching
{
    /// <summary>Marks a method whose results the weaver would cache.</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class)]
    public sealed class CacheAttribute : Attribute
    {
        /// <summary>Name of the caching profile (expiry settings) to use.</summary>
        public string ProfileName { get; set; }
    }

    /// <summary>Marks a method whose call would drop the cached results of the named methods.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class InvalidateCacheAttribute : Attribute
    {
        public InvalidateCacheAttribute(params string[] methodNames)
        {
            MethodNames = methodNames;
        }

        public string[] MethodNames { get; private set; }
    }
}
