// One internal placeholder type a namespace: the parts import these namespaces without using a
// type from them (011 AccountInfo.cs, 004 AccountListCopier.cs).
namespace Fenvevo.Device.AddDeviceWizard { internal static class NamespaceMarker { } }
namespace Fenvevo.Device.Services.DeviceConnection.Exceptions { internal static class NamespaceMarker { } }
