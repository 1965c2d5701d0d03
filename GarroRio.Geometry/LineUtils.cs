using Autodesk.Revit.DB;

namespace GarroRio.Geometry;

public static class LineUtils
{
    /// <summary>
    /// Two nulls are equal and one null is not. Otherwise the end points must match within the
    /// host's tolerance, in the same or in reversed order.
    /// </summary>
    public static bool AreLinesEqual(Line? line1, Line? line2)
    {
        if (line1 == null || line2 == null)
        {
            return line1 == line2;
        }

        XYZ a0 = CurveUtils.GetEndPoint(line1, 0), a1 = CurveUtils.GetEndPoint(line1, 1);
        XYZ b0 = CurveUtils.GetEndPoint(line2, 0), b1 = CurveUtils.GetEndPoint(line2, 1);
        return (a0.IsAlmostEqualTo(b0) && a1.IsAlmostEqualTo(b1)) ||
               (a0.IsAlmostEqualTo(b1) && a1.IsAlmostEqualTo(b0));
    }
}
