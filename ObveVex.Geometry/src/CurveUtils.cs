using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace ObveVex.Geometry
{
    /// <summary>
    /// End points of curves and points lying on them.
    /// </summary>
    public static class CurveUtils
    {
        /// <summary>
        /// The start (0) or end (1) point of a bound curve.
        /// </summary>
        public static XYZ GetEndPoint(Curve curve, int index)
        {
            return curve.GetEndPoint(index);
        }

        /// <summary>
        /// The start and end points of a bound curve.
        /// </summary>
        public static List<XYZ> GetEndPoints(Curve curve)
        {
            return new List<XYZ> { curve.GetEndPoint(0), curve.GetEndPoint(1) };
        }

        /// <summary>
        /// True when every point lies on the curve, within the tolerance.
        /// </summary>
        public static bool ArePointsOnCurve(Curve curve, IEnumerable<XYZ> points)
        {
            return points.All(p => curve.Distance(p) <= PointUtils.Tolerance);
        }
    }
}
