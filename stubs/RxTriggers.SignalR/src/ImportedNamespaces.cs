// Stand-in for the outside library RxTriggers.SignalR: namespaces that callers import without using anything in them; each holds only an internal marker so that the imports resolve.
namespace RxTriggers.SignalR.Common.Extentions { internal static class NamespaceMarker { } }
namespace RxTriggers.SignalR.Common.Interfaces { internal static class NamespaceMarker { } }
namespace RxTriggers.SignalR.Common.Interfaces.Services { internal static class NamespaceMarker { } }
namespace RxTriggers.SignalR.Common.Contracts { internal static class NamespaceMarker { } }
namespace RxTriggers.SignalR.Common.TriggersType { internal static class NamespaceMarker { } }
namespace RxTriggers.SignalR.Common.Triggers.EventTriggers { internal static class NamespaceMarker { } }
namespace RxTriggers.SignalR.Common.CommandProcessor { internal static class NamespaceMarker { } }
namespace RxTriggers.SignalR.Net.Server.Triggers { internal static class NamespaceMarker { } }
