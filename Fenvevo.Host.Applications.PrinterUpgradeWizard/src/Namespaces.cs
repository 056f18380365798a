// Namespaces the part imports without using a type from them; a namespace exists in an assembly
// only through a type declared in it.
namespace Fenvevo.Api.Applications.Framework { internal static class NamespaceMarker { } }
namespace Fenvevo.Device.Data.DeviceData { internal static class NamespaceMarker { } }
namespace Fenvevo.Host.Applications.DriverManager { internal static class NamespaceMarker { } }
namespace Fenvevo.Host.Applications.HostInfo.ControlViews { internal static class NamespaceMarker { } }
namespace Fenvevo.Host.Applications.HostPolling { internal static class NamespaceMarker { } }
namespace Fenvevo.Host.Applications.PrinterUpgradeWizard.ConnectionHelper { internal static class NamespaceMarker { } }
namespace Fenvevo.Host.Applications.PrinterUpgradeWizard.Manager { internal static class NamespaceMarker { } }
namespace Fenvevo.Host.Applications.PrinterUpgradeWizard.HVGUI.FromHostView { internal static class NamespaceMarker { } }
namespace Fenvevo.Host.CommonCtrl { internal static class NamespaceMarker { } }
namespace Fenvevo.Host.Services.PrinterUpgradeProcessing { internal static class NamespaceMarker { } }
