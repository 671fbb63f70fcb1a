/*
 * Implements ICutsPrecollector without collecting anything: it returns whatever is stored in Cuts,
 * which starts empty, and ignores the element and faces.
 */
using System.Collections.Generic;
using ObveVex.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ObveVex.GeometryAnalyzer.Models;
using ObveVex.Geometry.Primitives;
using Autodesk.Revit.DB;

namespace ObveVex.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts
{
    public class CutsPrecollectorEmpty   : ICutsPrecollector
    {
        public List<CutInfo> Cuts { get; set; } = new List<CutInfo>();

        public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur)
        {
            // The same list instance is returned on every call, so a caller that edits the result
            // also changes Cuts.
            return this.Cuts;
        }
    }
}
