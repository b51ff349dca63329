// Stand-in for the outside library WcfHelper: namespaces that callers import without using anything in them; each holds only an internal marker so that the imports resolve.
namespace WcfHelper.Common.Client { internal static class NamespaceMarker { } }
namespace WcfHelper.Common.Server { internal static class NamespaceMarker { } }
namespace WcfHelper.Common.WcfServers.NamedPipe.Server { internal static class NamespaceMarker { } }
namespace WcfHelper.Common.Parameters { internal static class NamespaceMarker { } }
namespace WcfHelper.Common.Parameters.Interfaces { internal static class NamespaceMarker { } }
