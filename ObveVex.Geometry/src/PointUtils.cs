using System;
using Autodesk.Revit.DB;

namespace ObveVex.Geometry
{
    /// <summary>
    /// Comparisons of points.
    /// </summary>
    public static class PointUtils
    {
        /// <summary>
        /// Tolerance used when none is given, in feet.
        /// </summary>
        internal const double Tolerance = 1e-9;

        /// <summary>
        /// True when each coordinate of the two points differs by no more than the tolerance.
        /// </summary>
        public static bool IsTwoPointsEqualByDoubleComparison(this XYZ point1, XYZ point2, double tolerance)
        {
            return Math.Abs(point1.X - point2.X) <= tolerance
                && Math.Abs(point1.Y - point2.Y) <= tolerance
                && Math.Abs(point1.Z - point2.Z) <= tolerance;
        }
    }
}
