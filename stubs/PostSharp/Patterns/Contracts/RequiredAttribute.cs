// Stand-in for the PostSharp library (a compile-time weaver): plain types only, nothing is woven.
using System;

namespace PostSharp.Patterns.Contracts
{
    /// <summary>Marks a parameter that the weaver would check for null (or an empty string).</summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.ReturnValue)]
    public sealed class RequiredAttribute : Attribute
    {
    }

    /// <summary>Marks a parameter that the weaver would check for null.</summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.ReturnValue)]
    public sealed class NotNullAttribute : Attribute
    {
    }
}
