/*
 * Checks that LineComparer treats two lines as equal regardless of direction and within a small
 * tolerance, and that it works as a LINQ Distinct key.
 */
using System.Linq;
using Autodesk.Revit.DB;
using GarroRio.Geometry;
using Xunit;

namespace Tests.Geometry;

public class LineComparerTests
{
    private static Line L(double x0, double y0, double x1, double y1) =>
        Line.CreateBound(new XYZ(x0, y0, 0), new XYZ(x1, y1, 0));

    [Fact]
    public void EqualsMatchesSameAndReversedEndsWithinTolerance()
    {
        var comparer = new LineComparer();
        Assert.True(comparer.Equals(L(0, 0, 1, 0), L(0, 0, 1, 0)));
        Assert.True(comparer.Equals(L(0, 0, 1, 0), L(1, 0, 0, 0)));
        // A 1e-12 end shift counts as equal, but 0.001 does not, so the tolerance lies between
        // them.
        Assert.True(comparer.Equals(L(0, 0, 1, 0), L(0, 0, 1 + 1e-12, 0)));
        Assert.False(comparer.Equals(L(0, 0, 1, 0), L(0, 0, 1.001, 0)));
        Assert.True(comparer.Equals(null, null));
        Assert.False(comparer.Equals(L(0, 0, 1, 0), null));
        Assert.False(comparer.Equals(null, L(0, 0, 1, 0)));
    }

    [Fact]
    public void DistinctDropsTheRepeatedLine()
    {
        var lines = new[] { L(0, 0, 1, 0), L(0, 0, 0, 1), L(0, 0, 1, 0), L(1, 0, 0, 0) };
        // The first, third and fourth lines are the same segment, the fourth reversed, leaving two
        // distinct lines.
        Assert.Equal(2, lines.Distinct(new LineComparer()).Count());
    }
}
