using Autodesk.Revit.DB;

namespace ObveVex.Geometry.Extensions
{
    /// <summary>
    /// Comparisons of curves.
    /// </summary>
    public static class CurveExtensions
    {
        /// <summary>
        /// True when the two bound curves join the same two points, whichever way each runs.
        /// </summary>
        public static bool AreEqualInAnyDirection(this Curve curve, Curve other)
        {
            var start = curve.GetEndPoint(0);
            var end = curve.GetEndPoint(1);
            var otherStart = other.GetEndPoint(0);
            var otherEnd = other.GetEndPoint(1);
            return (start.IsTwoPointsEqualByDoubleComparison(otherStart, PointUtils.Tolerance) && end.IsTwoPointsEqualByDoubleComparison(otherEnd, PointUtils.Tolerance))
                || (start.IsTwoPointsEqualByDoubleComparison(otherEnd, PointUtils.Tolerance) && end.IsTwoPointsEqualByDoubleComparison(otherStart, PointUtils.Tolerance));
        }
    }
}
