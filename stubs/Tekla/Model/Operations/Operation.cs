// Stands in for the CAD host's API (Tekla.Structures.Model.Operations): the host is a CAD program
// that is not on these machines and is not rebuilt. src/ only imports the type; it has no members.
namespace Tekla.Structures.Model.Operations
{
    public static class Operation
    {
    }
}
