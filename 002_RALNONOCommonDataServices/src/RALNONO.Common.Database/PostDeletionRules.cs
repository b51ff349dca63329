// Stand-in for an aspect that a compile-time weaver (PostSharp) applies; this build does not weave, so it is the plain type the code marks methods with.
using System;
using PostSharp.Aspects;

namespace RALNONO.Common.Database
{
    /// <summary>The order in which the post-deletion rules of a method run.</summary>
    public enum ExecutionCallOrder
    {
        First,
        Second,
        Third
    }

    /// <summary>Marks a method that keeps the database consistent after a deletion.</summary>
    public class PostDeletionDatabaseConsistecyRuleAttribute : OnMethodBoundaryAspect
    {
    }

    /// <summary>Marks a method that updates the entities after a deletion, in the given order.</summary>
    public class PostDeletionEntityRuleAttribute : OnMethodBoundaryAspect
    {
        public PostDeletionEntityRuleAttribute(ExecutionCallOrder order)
        {
            Order = order;
        }

        public ExecutionCallOrder Order { get; }
    }
}
