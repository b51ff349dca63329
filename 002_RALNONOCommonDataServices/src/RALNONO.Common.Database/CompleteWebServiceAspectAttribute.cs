// Stand-in for an aspect that a compile-time weaver (PostSharp) applies; this build does not weave, so it is the plain type the code marks methods with.
using PostSharp.Aspects;

namespace RALNONO.Common.Database
{
    /// <summary>Marks a web service operation whose work completes a task.</summary>
    public class CompleteWebServiceAspectAttribute : OnMethodBoundaryAspect
    {
    }
}
