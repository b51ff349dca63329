// Stand-in for an aspect that a compile-time weaver (PostSharp) applies; this build does not weave, so it is the plain type the code marks methods with.
using PostSharp.Aspects;

namespace RALNONO.Common.Dal
{
    /// <summary>Runs the marked method's database changes in one transaction.</summary>
    public class SaveChangesTransactionAspect : OnMethodBoundaryAspect
    {
    }
}
