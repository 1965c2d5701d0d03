using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace GarroRio.Geometry;

public class LineComparer : IEqualityComparer<Line>
{
    public bool Equals(Line? x, Line? y)
    {
        return LineUtils.AreLinesEqual(x, y);
    }

    public int GetHashCode(Line obj)
    {
        try
        {
            // Hash joins both end points' text in either order, so slightly offset lines may hash
            // differently.
            return CurveUtils.GetEndPoint(obj, 0).ToString().GetHashCode() ^ CurveUtils.GetEndPoint(obj, 1).ToString().GetHashCode();
        }
        catch
        {
            // ignored
        }

        // Fallback hash is per object.
        return obj.GetHashCode();
    }
}
