// A namespace the part imports without using a type from it (020 imports it too); a namespace
// exists in an assembly only through a type declared in it.
namespace Fenvevo.Host.Controller { internal static class NamespaceMarker { } }
