using System;

namespace ObveVex.Utilities
{
    /// <summary>Comparisons of doubles with a tolerance.</summary>
    public static class DoubleUtilities
    {
        private const double Tolerance = 1e-9;

        /// <summary>Equal within the tolerance.</summary>
        public static bool IsDoublesEqual(this double a, double b)
        {
            return Math.Abs(a - b) < Tolerance;
        }

        /// <summary>Less than, or equal within the tolerance.</summary>
        public static bool IsLessOrEqual(double a, double b)
        {
            return a < b || IsDoublesEqual(a, b);
        }
    }
}
