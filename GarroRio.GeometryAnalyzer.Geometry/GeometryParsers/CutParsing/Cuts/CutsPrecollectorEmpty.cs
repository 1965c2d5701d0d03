/*
 * Implements ICutsPrecollector by ignoring the element and faces and returning the stored Cuts
 * list, which is empty unless a caller assigns one.
 */
using System.Collections.Generic;
using GarroRio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using GarroRio.GeometryAnalyzer.Models;

namespace GarroRio.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts
{
    public class CutsPrecollectorEmpty : ICutsPrecollector
    {
        public List<CutInfo> Cuts { get; set; } = new List<CutInfo>();

        public List<CutInfo> CollectPossibleCuts(
            IParsedElement parsedElement,
            List<FaceInfo> allFacesCur
        )
        {
            // The same list instance is returned on every call, so callers that modify the result
            // also change Cuts.
            return this.Cuts;
        }
    }
}
