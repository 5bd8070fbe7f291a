// Stands in for the CAD host's API: the host is a CAD program that is not on these machines and is
// not rebuilt. Namespaces that src/ imports but whose types it does not use.
namespace Tekla.Structures.Datatype
{
    internal static class NamespaceMarker { }
}

namespace Tekla.Structures.Solid
{
    internal static class NamespaceMarker { }
}
