// Stand-in for the PostSharp library (a compile-time weaver): plain types only, nothing is woven.
using System;

namespace PostSharp.Patterns.Model
{
    /// <summary>Marks a class whose property changes the weaver would announce.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = true)]
    public sealed class NotifyPropertyChangedAttribute : Attribute
    {
    }

    /// <summary>Marks a member that the weaver's dependency analysis may skip.</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor)]
    public sealed class SafeForDependencyAnalysisAttribute : Attribute
    {
    }
}
