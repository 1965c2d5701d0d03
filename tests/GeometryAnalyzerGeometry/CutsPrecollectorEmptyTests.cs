/*
 * Checks that the empty cut precollector returns no cuts until a list is assigned, and after that
 * returns that exact list instance, not a copy.
 */
using System.Collections.Generic;
using GarroRio.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;
using GarroRio.GeometryAnalyzer.Models;
using Xunit;

namespace Tests.GeometryAnalyzerGeometry;

public class CutsPrecollectorEmptyTests
{
    [Fact]
    public void ReturnsTheAssignedCutsAndNoneByDefault()
    {
        var precollector = new CutsPrecollectorEmpty();
        Assert.Empty(precollector.CollectPossibleCuts(null, new List<FaceInfo>()));
        var cuts = new List<CutInfo> { new CutInfo() };
        precollector.Cuts = cuts;
        Assert.Same(cuts, precollector.CollectPossibleCuts(null, new List<FaceInfo>()));
    }
}
