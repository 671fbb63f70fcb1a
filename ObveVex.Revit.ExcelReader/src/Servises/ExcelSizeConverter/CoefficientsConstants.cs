namespace ObveVex.Revit.ExcelReader.Servises
{
    /// <summary>
    /// Size conversions between the sheet and the drawing.
    /// </summary>
    public static partial class ExcelSizeConverter
    {
        /// <summary>
        /// Factors from sheet sizes to drawing sizes. Row heights are in points, column widths in
        /// Excel's character units (one unit is the default font's digit width, Calibri 11: 7 px at
        /// 96 DPI); text is measured in points. Height ft = pt * ECellHeightCoef *
        /// lengthKoefForOriginH (pt / 864); width ft = units * ECellWidthCoef * lengthKoefForOriginW
        /// (px / 1152).
        /// </summary>
        public static class CoefficientsConstants
        {
            private const double FeetPerPoint = 25.4 / koefDPI / 304.8;
            private const double FeetPerPixel = 25.4 / 96 / 304.8;
            private const double DefaultFontSpacePoints = 2.49;

            /// <summary>
            /// Points per inch.
            /// </summary>
            public const double koefDPI = 72;

            /// <summary>
            /// Row height (points) to measurement units (points).
            /// </summary>
            public const double ECellHeightCoef = 1;

            /// <summary>
            /// Measurement units of a height to feet.
            /// </summary>
            public const double lengthKoefForOriginH = FeetPerPoint;

            /// <summary>
            /// Column width units to pixels: the default font's digit width.
            /// </summary>
            public const double ECellWidthCoef = 7;

            /// <summary>
            /// Pixels of a width to feet.
            /// </summary>
            public const double lengthKoefForOriginW = FeetPerPixel;

            /// <summary>
            /// Column width units to points for text measurement (about the digit width, 5.25 pt).
            /// </summary>
            public const double ECellWidthPreviewCoef = 5.5;

            /// <summary>
            /// Feet per indent level: three spaces of the default font.
            /// </summary>
            public const double indent = 3 * DefaultFontSpacePoints * FeetPerPoint;
        }
    }
}
