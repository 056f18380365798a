// Namespaces the parts import without using a type from them. A namespace only exists in the
// assembly when a type is declared in it, so each holds one internal placeholder. Fenvevo.Core's
// Control.Skin, Properties, AddInTree and Help would hide the types Control, Properties, AddInTree
// and Help from the code of Fenvevo.Core itself, so they live in Namespaces/Fenvevo.Core.Namespaces.
namespace Fenvevo.Core.Config { internal static class NamespaceMarker { } }
namespace Fenvevo.Core.Diagnostics { internal static class NamespaceMarker { } }
namespace Fenvevo.Core.ExceptionHandling { internal static class NamespaceMarker { } }
namespace Fenvevo.Core.IO { internal static class NamespaceMarker { } }
namespace Fenvevo.Core.InterCom { internal static class NamespaceMarker { } }
namespace Fenvevo.Core.Util { internal static class NamespaceMarker { } }
namespace Fenvevo.Core.FileUtilities { internal static class NamespaceMarker { } }
namespace Fenvevo.Core.Services.Config { internal static class NamespaceMarker { } }
namespace Fenvevo.Core.Services.Logging { internal static class NamespaceMarker { } }
namespace Fenvevo.Core.Services.Resources { internal static class NamespaceMarker { } }
namespace Fenvevo.Core.Services.SchedulingService.ValueObjects { internal static class NamespaceMarker { } }
namespace Fenvevo.Core.Workbench.ManagerView { internal static class NamespaceMarker { } }
