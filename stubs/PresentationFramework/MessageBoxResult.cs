// Stand-in for WPF's System.Windows.MessageBoxResult (PresentationFramework), the answer that a system message's callback takes.
namespace System.Windows
{
    public enum MessageBoxResult
    {
        None
    }
}
