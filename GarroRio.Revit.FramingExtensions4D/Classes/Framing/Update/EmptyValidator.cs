/*
 * Validator that accepts every curve, null included, so nothing is rejected.
 */
namespace GarroRio.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public class EmptyValidator : IOpeningCurveValidator
    {
        public bool IsCurveValidForFrame(Autodesk.Revit.DB.Curve c)
        {
            return true;
        }
    }
}
