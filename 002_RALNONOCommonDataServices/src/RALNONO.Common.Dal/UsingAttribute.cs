// Stand-in for an aspect that a compile-time weaver (PostSharp) applies; this build does not weave, so it is the plain type the code marks methods with.
using System;

namespace RALNONO.Common.Dal
{
    /// <summary>Marks a method that runs inside the given aspect.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class UsingAttribute : Attribute
    {
        public UsingAttribute(Type aspectType)
        {
            AspectType = aspectType;
        }

        public Type AspectType { get; }
    }
}
