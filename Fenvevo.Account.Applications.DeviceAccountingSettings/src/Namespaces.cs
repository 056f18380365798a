// Namespaces this part imports without using a type from them (a namespace exists in an
// assembly only through a type declared in it).
namespace Fenvevo.Account.Applications.AccountProperties.Data { internal static class NamespaceMarker { } }
