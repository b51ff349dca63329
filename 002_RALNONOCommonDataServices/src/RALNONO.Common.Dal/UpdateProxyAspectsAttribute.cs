// Stand-in for an aspect that a compile-time weaver (PostSharp) applies; this build does not weave, so it is the plain type the code marks methods with.
using PostSharp.Aspects;

namespace RALNONO.Common.Dal
{
    /// <summary>Marks a method that updates the network agent's proxies of entities.</summary>
    public class UpdateProxyAspectsAttribute : OnMethodBoundaryAspect
    {
    }
}
