// Namespaces this part imports without using a type from them (a namespace exists in an
// assembly only through a type declared in it).
namespace Fenvevo.Log { internal static class NamespaceMarker { } }
namespace Fenvevo.WSDL._2006._08._EC_Utility { internal static class NamespaceMarker { } }
