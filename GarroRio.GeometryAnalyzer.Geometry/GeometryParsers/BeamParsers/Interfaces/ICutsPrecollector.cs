using System.Collections.Generic;
using GarroRio.GeometryAnalyzer.Models;

namespace GarroRio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces
{
    /// <summary>
    /// Gathers the cuts that may apply to a parsed element from the faces found on it.
    /// </summary>
    public interface ICutsPrecollector
    {
        List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur);
    }
}
