using Autodesk.Revit.DB;

namespace ObveVex.Geometry
{
    /// <summary>
    /// Making and comparing lines.
    /// </summary>
    public static class LineUtils
    {
        /// <summary>
        /// A bound line between the points, or null when Revit cannot make it (points missing or too close).
        /// </summary>
        public static Line NewLineBound(XYZ startPoint, XYZ endPoint)
        {
            try
            {
                return Line.CreateBound(startPoint, endPoint);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// True when both lines start at the same point and end at the same point.
        /// </summary>
        public static bool AreLinesEqual(Line line1, Line line2)
        {
            if (line1 == null || line2 == null)
            {
                return false;
            }

            return CurveUtils.GetEndPoint(line1, 0).IsTwoPointsEqualByDoubleComparison(CurveUtils.GetEndPoint(line2, 0), PointUtils.Tolerance)
                && CurveUtils.GetEndPoint(line1, 1).IsTwoPointsEqualByDoubleComparison(CurveUtils.GetEndPoint(line2, 1), PointUtils.Tolerance);
        }
    }
}
