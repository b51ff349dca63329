// Stand-in for WPF's System.Windows.Visibility (PresentationCore), the type of the entities' ItemVisibility.
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows
{
    public enum Visibility
    {
        Visible
    }
}
