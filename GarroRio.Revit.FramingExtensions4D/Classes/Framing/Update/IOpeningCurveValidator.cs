namespace GarroRio.Revit.FramingExtensions4D.Classes.Framing.Update
{
    /// <summary>
    /// Decides which outline curves of an opening are framed.
    /// </summary>
    public interface IOpeningCurveValidator
    {
        bool IsCurveValidForFrame(Autodesk.Revit.DB.Curve c);
    }
}
