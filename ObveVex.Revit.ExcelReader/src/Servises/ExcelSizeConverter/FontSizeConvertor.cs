using System;

namespace ObveVex.Revit.ExcelReader.Servises
{
    public static partial class ExcelSizeConverter
    {
        /// <summary>
        /// Excel font sizes (points) to and from Revit text sizes. A Revit text size is 3/4 of the
        /// point size: mm = pt * 0.75 / 72 * 25.4.
        /// </summary>
        public static class FontSizeConvertor
        {
            private const double RevitSizePerPoint = 0.75;
            private const double MmPerInch = 25.4;

            /// <summary>
            /// The Revit text size in millimetres for a point size.
            /// </summary>
            public static double PointsToMM(double pt)
            {
                return pt * RevitSizePerPoint / CoefficientsConstants.koefDPI * MmPerInch;
            }

            /// <summary>
            /// The point size, to Excel's half point, that gives a Revit text size in millimetres.
            /// </summary>
            public static double MMToPoints(double mm)
            {
                return Math.Round(mm / MmPerInch * CoefficientsConstants.koefDPI / RevitSizePerPoint * 2) / 2;
            }

            /// <summary>
            /// The point size, to Excel's half point, that gives a Revit text size in inches.
            /// </summary>
            public static double InchToPoints(double inch)
            {
                return MMToPoints(inch * MmPerInch);
            }
        }
    }
}
