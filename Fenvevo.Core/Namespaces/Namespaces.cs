// One internal placeholder type a namespace: a namespace exists in an assembly only through the
// types declared in it.
namespace Fenvevo.Core.Control.Skin { internal static class NamespaceMarker { } }
namespace Fenvevo.Core.Properties { internal static class NamespaceMarker { } }
namespace Fenvevo.Core.AddInTree { internal static class NamespaceMarker { } }
namespace Fenvevo.Core.Help { internal static class NamespaceMarker { } }
namespace Fenvevo.Core.Diagnostics { internal static class NamespaceMarker { } }
namespace Fenvevo.Core.ExceptionHandling { internal static class NamespaceMarker { } }
namespace Fenvevo.Core.IO { internal static class NamespaceMarker { } }
namespace Fenvevo.Core.FileUtilities { internal static class NamespaceMarker { } }
namespace Fenvevo.Core.Services.Config { internal static class NamespaceMarker { } }
