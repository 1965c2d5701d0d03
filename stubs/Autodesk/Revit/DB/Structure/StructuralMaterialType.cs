// Stand-in for the CAD host's API (Autodesk.Revit.DB.Structure): the structural material kinds.
// The host is a Windows-only native program that can't run here.
namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralMaterialType
    {
        Undefined,
        Steel,
        Concrete,
        Wood
    }
}
