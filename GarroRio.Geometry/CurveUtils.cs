using Autodesk.Revit.DB;

namespace GarroRio.Geometry;

public static class CurveUtils
{
    /// <summary>
    /// End point 0 or 1 of the curve; the host throws for a curve that has none or a wrong index.
    /// </summary>
    public static XYZ GetEndPoint(Curve curve, int index)
    {
        return curve.GetEndPoint(index);
    }
}
