// Namespaces this part imports without using a type from them (a namespace exists in an
// assembly only through a type declared in it).
namespace Fenvevo.Account.Applications.AccountInfo.Gui { internal static class NamespaceMarker { } }
