// Namespaces this part imports without using a type from them (a namespace exists in an
// assembly only through a type declared in it).
namespace Netviewer { internal static class NamespaceMarker { } }
namespace Fenvevo.Account.Applications.AccountInfo.AddRemove.UIModel { internal static class NamespaceMarker { } }
namespace Fenvevo.Account.Applications.AccountInfo.DeviceInformation { internal static class NamespaceMarker { } }
