// Namespaces the part imports without using a type from them; a namespace exists in an assembly
// only through a type declared in it.
namespace Fenvevo.Device.DeviceInfo.PortMonitor { internal static class NamespaceMarker { } }
namespace Fenvevo.Device.Applications.DeviceInfo.DeviceManViewItems { internal static class NamespaceMarker { } }
