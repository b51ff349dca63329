// Stand-in for the PostSharp library (a compile-time weaver): plain types only, nothing is woven.
using System;

namespace PostSharp.Extensibility
{
    /// <summary>The kinds of element an aspect may be applied to.</summary>
    [Flags]
    public enum MulticastTargets
    {
        Class = 1,
        Method = 2,
        Property = 4
    }

    /// <summary>Tells the weaver where an aspect may be applied.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class MulticastAttributeUsageAttribute : Attribute
    {
        public MulticastAttributeUsageAttribute(MulticastTargets validOn)
        {
            ValidOn = validOn;
        }

        public MulticastTargets ValidOn { get; private set; }
    }
}
