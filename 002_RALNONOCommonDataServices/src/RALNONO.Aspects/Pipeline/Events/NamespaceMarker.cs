namespace RALNONO.Aspects.Pipeline.Events
{
    /// <summary>
    /// The project's files name this namespace only in using lines; this holds the namespace, as
    /// a namespace stands only with a type in it.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}
