// Namespaces this part imports without using a type from them (a namespace exists in an
// assembly only through a type declared in it).
namespace Fenvevo.Device.Data.DeviceInfo { internal static class NamespaceMarker { } }
namespace Fenvevo.Account.Data.AccountInfo { internal static class NamespaceMarker { } }
