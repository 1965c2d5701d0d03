using Autodesk.Revit.DB;

namespace GarroRio.ElementUtils
{
    public static class PartTypeUtils
    {
        /// <summary>
        /// The part type of the symbol's family; Undefined without a family.
        /// </summary>
        public static PartType GetPartType(FamilySymbol familySymbol)
        {
            return familySymbol?.Family?.PartType ?? PartType.Undefined;
        }
    }
}
