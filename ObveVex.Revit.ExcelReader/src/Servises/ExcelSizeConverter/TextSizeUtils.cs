using System;
using System.Globalization;
using System.Windows;
using System.Windows.Media;

namespace ObveVex.Revit.ExcelReader.Servises
{
    public static partial class ExcelSizeConverter
    {
        /// <summary>
        /// Text widths and imperial size texts.
        /// </summary>
        public static class TextSizeUtils
        {
            /// <summary>
            /// Width of a text (trailing spaces left out) in a font whose size is given in the unit
            /// the width comes back in. Uses WPF.
            /// </summary>
            public static double GetTextWidthByFormattedText(string fontName, float fontSize, string text)
            {
                return new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                    new Typeface(fontName), fontSize, Brushes.Black, 1.0).Width;
            }

            /// <summary>
            /// A size in millimetres as inches to the nearest 1/256, as Revit shows them: 3/32",
            /// 1 1/4", 2".
            /// </summary>
            public static string MakeSizeImperial(double mm)
            {
                const long denominator = 256;
                var n = (long)Math.Round(mm / 25.4 * denominator);
                long whole = n / denominator, numerator = n % denominator, den = denominator;
                while (numerator > 0 && numerator % 2 == 0)
                {
                    numerator /= 2;
                    den /= 2;
                }

                if (numerator == 0)
                {
                    return $"{whole}\"";
                }

                return whole == 0 ? $"{numerator}/{den}\"" : $"{whole} {numerator}/{den}\"";
            }
        }
    }
}
